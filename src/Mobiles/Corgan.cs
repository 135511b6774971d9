/*
 * Defines Corgan, a MondainQuester whose Quests list holds IDreamOfSwirlsQuest. The constructor
 * sets his name, title and two skills. InitBody builds a male human body. InitOutfit adds a robe,
 * sandals, hat and bracelet, sets a hair hue, and equips a staff that cannot be moved.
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
    public class Corgan : MondainQuester
    {
        /// <summary>
        /// A single quest type is listed, so this NPC is the source of the GreenFrogHintScroll.
        /// </summary>
        public override Type[] Quests { get { return new Type[] { typeof(IDreamOfSwirlsQuest) }; } }

        [Constructable]

        public Corgan()
            : base("Corgan", "the Warlock")
        {
            // Meditation and Focus are given the 60.0 to 83.0 range that every quest giver in this
            // document uses.
            SetSkill(SkillName.Meditation, 60.0, 83.0);
            SetSkill(SkillName.Focus, 60.0, 83.0);
        }


        public Corgan(Serial serial)
            : base(serial)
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
            HairHue = 1164;

            Item staff = new GnarledStaff();
            // Movable is cleared before AddItem, so players cannot take the staff.
            staff.Movable = false;
            AddItem(staff);

        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Writes the version as an int so Deserialize's ReadInt lines up.
            writer.Write(0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
