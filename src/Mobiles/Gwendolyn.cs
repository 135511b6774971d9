/*
 * Defines Gwendolyn, a MondainQuester whose Quests list holds CreepyCrawlysQuest. The constructor
 * sets her name, title and two skills. InitBody builds a female human body. InitOutfit adds a
 * robe, sandals, hat and bracelet, sets a hair hue, and equips a staff that cannot be moved.
 */
using System;
using Server.Items;
using Server.ContextMenus;
using Server.Misc;
using Server.Network;
using Server.Engines.Quests;
using Server.Mobiles;

namespace Server.Mobiles
{
    public class Gwendolyn : MondainQuester
    {
        /// <summary>
        /// A new array with one entry is returned each time, naming the CreepyCrawlysQuest kill
        /// quest.
        /// </summary>
        public override Type[] Quests { get { return new Type[] { typeof(CreepyCrawlysQuest) }; } }

        [Constructable]

        public Gwendolyn()
            : base("Gwendolyn", "the spellcaster")
        {
            // Both skills use a 60.0 to 83.0 range rather than a fixed value.
            SetSkill(SkillName.Meditation, 60.0, 83.0);
            SetSkill(SkillName.Focus, 60.0, 83.0);
        }


        public Gwendolyn(Serial serial)
            : base(serial)
        {
        }

        public override void InitBody()
        {
            InitStats(100, 100, 25);

            Hue = 0x83EA;
            Female = true;

            Body = 401;
        }

        public override void InitOutfit()
        {
            AddItem(new Robe(1));
            AddItem(new Sandals());
            AddItem(new WizardsHat(1));
            AddItem(new GoldBracelet());

            HairItemID = 0x203C;
            HairHue = 1175;

            Item staff = new GnarledStaff();
            // Movable is set to false before AddItem, so the staff stays on the NPC.
            staff.Movable = false;
            AddItem(staff);

        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The literal 0 is written as an int to match ReadInt.
            writer.Write(0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
