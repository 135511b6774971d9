/*
 * Quest-giving NPC whose Quests list offers InARotOfTroubleQuest. The base constructor takes the
 * name and title, and Meditation and Focus are set between 60 and 83. The InitBody and InitOutfit
 * overrides fix the stats, a female body and hue, a robe-and-hat outfit, hair and an immovable
 * gnarled staff.
 */
using System;
using Server;
using Server.Items;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class Gretel : MondainQuester
    {
		public override Type[] Quests
        {
			get { return new Type[] { typeof(InARotOfTroubleQuest) }; }
        }
		[Constructable]
		public Gretel() : base( "Gretel", "the witch" )
        {
			SetSkill( SkillName.Meditation, 60.0, 83.0 );
			SetSkill( SkillName.Focus, 60.0, 83.0 );
		}

		public Gretel( Serial serial ) : base( serial )
        {
		}

		public override void InitBody()
        {
			InitStats( 100, 100, 25 );
			Hue = 0x83EA;
			Female = true;
			Body = 0x191;
        }

		public override void InitOutfit()
        {
            AddItem(new Robe(1));
            AddItem(new Sandals());
            AddItem(new WizardsHat(1));
            AddItem(new GoldBracelet());
			HairItemID = 0x203C; 
			HairHue = 0x4AB;
			Item staff;
            staff = new GnarledStaff();
			// Immovable so players cannot lift the staff off her.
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
