/*
 * Defines Ester, a sage quester who offers EchoesOfTheAfterlifeQuest. The constructor sets her
 * name and title and sets Meditation and Focus from a 60.0 to 83.0 range. InitBody gives a female
 * human body, and InitOutfit dresses her and equips a staff.
 */
using System;
using Server.Items;
using Server.ContextMenus;
using Server.Misc;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class Ester : MondainQuester
	{
		/// <summary>
		/// Each read returns a new single-entry array.
		/// </summary>
		public override Type[] Quests{ get{ return new Type[]{ typeof( EchoesOfTheAfterlifeQuest )}; } }

		[Constructable]
		public Ester() : base( "Ester", "the sage" )
		{
			SetSkill( SkillName.Meditation, 60.0, 83.0 );
			SetSkill( SkillName.Focus, 60.0, 83.0 );
		}

		public Ester ( Serial serial ) : base( serial )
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
			HairHue = 0x481;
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
