/*
 * Defines Leopold, a MondainQuester whose Quests list holds SomethinForMunchinQuest. The
 * constructor sets his name, title and two skills. InitBody builds a male human body. InitOutfit
 * adds a robe, sandals, hat and bracelet, sets a hair hue, and equips a staff that cannot be
 * moved.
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
    public class Leopold : MondainQuester
    {
        /// <summary>
        /// One quest type is listed, so this NPC is the source of the BlackFrogHintScroll.
        /// </summary>
        public override Type[] Quests { get { return new Type[] { typeof(SomethinForMunchinQuest) }; } }

        [Constructable]

        public Leopold() : base("Leopold", "the Warlock")
        {
            // Skills are set with a 60.0 to 83.0 range, the same range used by every quest giver
            // here.
            SetSkill(SkillName.Meditation, 60.0, 83.0);
            SetSkill(SkillName.Focus, 60.0, 83.0);
        }


        public Leopold(Serial serial) : base(serial)
        {
        }

        public override void InitBody()
        {
            InitStats(100, 100, 25);

            Hue = 0x83EA;
            Female = false;

            Body = 400;
        }

        public override void InitOutfit()
        {
            AddItem(new Robe(1));
            AddItem(new Sandals());
            AddItem(new WizardsHat(1));
            AddItem(new GoldBracelet());

            HairItemID = 0x203C;
            HairHue = 2207;

            Item staff = new GnarledStaff();
            // Movable is cleared before equipping, so players cannot lift the staff.
            staff.Movable = false;
            AddItem(staff);

        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Writes an int version 0 that matches ReadInt.
            writer.Write(0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
