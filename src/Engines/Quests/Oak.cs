/*
 * Defines Oak, a warlock quester who offers OoggaBoogaQuest. The constructor sets his name and
 * title and sets Meditation and Focus from a 60.0 to 83.0 range. InitBody gives a male human body,
 * and InitOutfit dresses him and equips a staff.
 */
using System;
using Server.Items;
using Server.ContextMenus;
using Server.Misc;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class Oak : MondainQuester
	{
		/// <summary>
		/// A new single-entry array is returned on every read.
		/// </summary>
		public override Type[] Quests{ get{ return new Type[]{ typeof( OoggaBoogaQuest )}; } }

		[Constructable]
		public Oak() : base( "Oak", "the Young Warlock" )
		{
			SetSkill( SkillName.Meditation, 60.0, 83.0 );
			SetSkill( SkillName.Focus, 60.0, 83.0 );
		}

		public Oak ( Serial serial ) : base( serial )
		{
		}

		public override void InitBody()
		{
			// The stats are strength 100, dexterity 100 and intelligence 25.
			InitStats( 100, 100, 25 );
			Hue = 0x83EA;
			Female = false;
			Body = 400;
		}

		public override void InitOutfit()
		{
			AddItem( new Robe( 1 ) );
			AddItem( new Sandals() );
			AddItem( new WizardsHat( 1 ) );
			AddItem( new GoldBracelet() );
			HairItemID =  0x203C;
			HairHue = 0x4A6;
			Item staff = new GnarledStaff();
			// Clearing Movable before AddItem equips the staff as an item players cannot move.
			staff.Movable = false;
			AddItem( staff );
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state is written first and version 0 second, and Deserialize keeps that order.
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
