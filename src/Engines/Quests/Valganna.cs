/*
 * Quest-giving NPC offering WhiteAsSnowQuest. Unlike the witches, she is set up as an elf:
 * InitBody sets Race to Elf with its own body and hue. InitOutfit gives her a robe, obi, sandals,
 * bracelet and a hued staff instead of the robe-and-hat set.
 */
using System;
using Server;
using Server.Items;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class Valganna : MondainQuester
    {
		public override Type[] Quests
        {
			get { return new Type[] { typeof(WhiteAsSnowQuest) }; }
        }
		[Constructable]
		public Valganna() : base( "Valganna", "the druid" )
        {
			SetSkill( SkillName.Meditation, 60.0, 83.0 );
			SetSkill( SkillName.Focus, 60.0, 83.0 );
		}

		public Valganna( Serial serial ) : base( serial )
        {
		}

		public override void InitBody()
        {
			InitStats( 100, 100, 25 );
			Hue = 0x824E;
			Female = true;
			Race = Race.Elf;
			Body = 0x25E;
        }

		public override void InitOutfit()
        {
            AddItem(new MaleElvenRobe(0x554));
            AddItem(new Sandals());
            AddItem(new Obi(0x4A7));
            AddItem(new GoldBracelet());
			HairItemID = 0x203C;
			Item staff;
            staff = new GnarledStaff();
			// The hue is set before AddItem, and the staff is immovable so players cannot lift it
			// off her.
			staff.Hue = 0x4A6;
			staff.Movable = false;
			AddItem( staff );
		}
		public override void Serialize( GenericWriter writer )
        {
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
