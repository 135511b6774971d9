/*
 * Quest-giving NPC offering TaffyForCluesQuest, set up like Gretel and Marilyn. The base
 * constructor gets the name and title, and Meditation and Focus are set between 60 and 83.
 * InitBody gives fixed stats and a female body and hue, and InitOutfit adds a robe, hat, sandals,
 * bracelet, hair and an immovable staff.
 */
using System;
using Server;
using Server.Items;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class Willow : MondainQuester
    {
		public override Type[] Quests
        {
			get { return new Type[] { typeof(TaffyForCluesQuest) }; }
        }
		[Constructable]
		public Willow() : base( "Willow", "the witch" )
        {
			SetSkill( SkillName.Meditation, 60.0, 83.0 );
			SetSkill( SkillName.Focus, 60.0, 83.0 );
		}

		public Willow( Serial serial ) : base( serial )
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
			// Hair hue is the one outfit value that differs from the other two witches.
			HairHue = 0x493;
			Item staff;
            staff = new GnarledStaff();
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
