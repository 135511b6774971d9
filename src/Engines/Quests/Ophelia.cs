/*
 * Defines Ophelia, a witch quester who offers CrowMeARiverQuest. The constructor sets her name and
 * title and sets Meditation and Focus from a 60.0 to 83.0 range. InitBody gives a female human
 * body, and InitOutfit dresses her and equips a staff.
 */
using System;
using Server.Items;
using Server.ContextMenus;
using Server.Misc;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class Ophelia : MondainQuester
	{
		/// <summary>
		/// Each read builds a new one-element array.
		/// </summary>
		public override Type[] Quests{ get{ return new Type[]{ typeof( CrowMeARiverQuest )}; } }

		[Constructable]
		public Ophelia() : base( "Ophelia", "the crazed" )
		{
			SetSkill( SkillName.Meditation, 60.0, 83.0 );
			SetSkill( SkillName.Focus, 60.0, 83.0 );
		}

		public Ophelia ( Serial serial ) : base( serial )
		{
		}

		public override void InitBody()
		{
			// The stats are strength 100, dexterity 100 and intelligence 25.
			InitStats( 100, 100, 25 );
			Hue = 0x83EA;
			Female = true;
			Body = 401;
		}

		public override void InitOutfit()
		{
			AddItem( new Robe( 1 ) );
			AddItem( new Sandals() );
			AddItem( new WizardsHat( 1 ) );
			AddItem( new GoldBracelet() );
			HairItemID =  0x203C;
			HairHue = 0x496;
			Item staff = new GnarledStaff();
			// Movable is cleared before the staff is added, so players cannot move it.
			staff.Movable = false;
			AddItem( staff );
		}

		public override void Serialize( GenericWriter writer )
		{
			// The base writes first and version 0 follows, which matches the read order in
			// Deserialize.
			base.Serialize( writer );

			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
