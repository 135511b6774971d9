/*
 * Defines Cenred, a MondainQuester whose Quests list holds CandyIsDandyQuest. The constructor sets
 * his name, title and two skills. InitBody gives him an elf race with an explicit male elf body.
 * InitOutfit adds an elven robe, obi, sandals, bracelet and a hued staff that cannot be moved.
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
    public class Cenred : MondainQuester
    {
        /// <summary>
        /// Returns a new one-element array naming CandyIsDandyQuest, so the BlueFrogHintScroll
        /// route starts with this NPC.
        /// </summary>
        public override Type[] Quests { get { return new Type[] { typeof(CandyIsDandyQuest) }; } }

        [Constructable]

        public Cenred() : base("Cenred", "the druid")
        {
            SetSkill(SkillName.Meditation, 60.0, 83.0);
            SetSkill(SkillName.Focus, 60.0, 83.0);
        }


        public Cenred(Serial serial) : base(serial)
        {
        }

        public override void InitBody()
        {
            InitStats(100, 100, 25);

            Hue = 0x824E;
            Female = false;

            // Body is assigned after Race, so the explicit value 605 is the last assignment and
            // stands over anything the Race setter may change.
            Race = Race.Elf;
            Body = 605;
        }

        public override void InitOutfit()
        {
            AddItem(new MaleElvenRobe(1364));
            AddItem(new Sandals());
            AddItem(new Obi(1191));
            AddItem(new GoldBracelet());

            HairItemID = 0x203C;

            Item staff = new GnarledStaff();
            staff.Hue = 1190;
            // The staff gets its hue and Movable flag before AddItem equips it.
            staff.Movable = false;
            AddItem(staff);

        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Writes an int version 0, matching the ReadInt below.
            writer.Write(0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
