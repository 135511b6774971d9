/*
 * Defines Selena, a witch's apprentice quester who offers EvilUnleashedQuest. The constructor sets
 * her name and title and sets two skills from a 60.0 to 83.0 range. InitBody gives a female human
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
	public class Selena : MondainQuester
	{
		/// <summary>
		/// Each read builds a new one-element array.
		/// </summary>
		public override Type[] Quests{ get{ return new Type[]{ typeof( EvilUnleashedQuest )}; } }

		[Constructable]
		public Selena() : base( "Selena", "the witch's apprentice" )
		{
			SetSkill( SkillName.Meditation, 60.0, 83.0 );
			SetSkill( SkillName.Focus, 60.0, 83.0 );
		}

		public Selena ( Serial serial ) : base( serial )
		{
		}

		public override void InitBody()
		{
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
			// Unlike the other witch questers, no HairHue is set here.
			HairItemID =  0x203C;
			Item staff = new GnarledStaff();
			// Clearing Movable before AddItem equips the staff as an item players cannot move.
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
