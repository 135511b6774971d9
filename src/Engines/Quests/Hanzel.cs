/*
 * Defines Hanzel, a warlock quester who offers TheOnlyFruitIllEatQuest. The constructor sets his
 * name and title and sets Meditation and Focus from a 60.0 to 83.0 range. InitBody gives a male
 * human body, and InitOutfit dresses him and equips a staff.
 */
using System;
using Server.Items;
using Server.ContextMenus;
using Server.Misc;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class Hanzel : MondainQuester
	{
		/// <summary>
		/// A new single-entry array is returned on every read.
		/// </summary>
		public override Type[] Quests{ get{ return new Type[]{ typeof( TheOnlyFruitIllEatQuest )}; } }

		[Constructable]
		public Hanzel() : base( "Hanzel", "the Warlock" )
		{
			SetSkill( SkillName.Meditation, 60.0, 83.0 );
			SetSkill( SkillName.Focus, 60.0, 83.0 );
		}

		public Hanzel ( Serial serial ) : base( serial )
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
			HairHue = 0x484;
			Item staff = new GnarledStaff();
			// Movable is cleared before AddItem, so the staff is equipped as an item players
			// cannot move.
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
