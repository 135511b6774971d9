/*
 * Defines Saltanna, an elf druid quester who offers TheLemonPledgeQuest. The constructor sets her
 * name and title and sets two skills from a 60.0 to 83.0 range. InitBody sets the elf race and
 * body, and InitOutfit dresses her and equips a tinted staff.
 */
using System;
using Server.Items;
using Server.ContextMenus;
using Server.Misc;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class Saltanna : MondainQuester
	{
		/// <summary>
		/// A new single-entry array is returned on every read.
		/// </summary>
		public override Type[] Quests{ get{ return new Type[]{ typeof( TheLemonPledgeQuest )}; } }

		[Constructable]
		public Saltanna() : base( "Saltanna", "the druid" )
		{
			SetSkill( SkillName.Meditation, 60.0, 83.0 );
			SetSkill( SkillName.Focus, 60.0, 83.0 );
		}

		public Saltanna ( Serial serial ) : base( serial )
		{
		}

		public override void InitBody()
		{
			InitStats( 100, 100, 25 );
			Hue = 0x824E;
			Female = true;
			// Race is set to Elf next to a female body value, unlike the human questers.
			Race = Race.Elf;
			Body = 606;
		}

		public override void InitOutfit()
		{
			AddItem( new MaleElvenRobe( 1364 ) );
			AddItem( new Sandals() );
			AddItem( new Obi( 1191 ) );
			AddItem( new GoldBracelet() );
			HairItemID =  0x203C;
			Item staff = new GnarledStaff();
			// The staff's hue and Movable flag are both set before AddItem equips it.
			staff.Hue = 1190;
			staff.Movable = false;
			AddItem( staff );
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state is written first and version 0 second, matching the read order in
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
