/*
 * Quest-giving NPC offering JeepersCreepersQuest, built the same way as the other witches. The
 * name and title go to the base constructor, and Meditation and Focus are set between 60 and 83.
 * InitBody fixes the stats and a female body and hue, and InitOutfit dresses her and adds an
 * immovable staff.
 */
using System;
using Server;
using Server.Items;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class Marilyn : MondainQuester
    {
		public override Type[] Quests
        {
			get { return new Type[] { typeof(JeepersCreepersQuest) }; }
        }
		[Constructable]
		public Marilyn() : base( "Marilyn", "the herbologist" )
        {
			SetSkill( SkillName.Meditation, 60.0, 83.0 );
			SetSkill( SkillName.Focus, 60.0, 83.0 );
		}

		public Marilyn( Serial serial ) : base( serial )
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
			// Hair hue is the only outfit value that sets her apart from Gretel and Willow.
			HairHue = 0x480;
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
