/*
 * Defines Lars, a MondainQuester whose Quests list holds MasterOfEvilQuest. That quest ends with
 * the MalevolentKey that Ivanna's dialogue refers to. InitBody gives him an elf race with an
 * explicit male elf body. InitOutfit adds an elven robe, obi, sandals, bracelet and a hued staff
 * that cannot be moved.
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
    public class Lars : MondainQuester
    {
        /// <summary>
        /// A single quest type is listed, so the four-boss quest is taken from this NPC.
        /// </summary>
        public override Type[] Quests { get { return new Type[] { typeof(MasterOfEvilQuest) }; } }

        [Constructable]

        public Lars()
            : base("Lars", "the druid")
        {
            SetSkill(SkillName.Meditation, 60.0, 83.0);
            SetSkill(SkillName.Focus, 60.0, 83.0);
        }


        public Lars(Serial serial)
            : base(serial)
        {
        }

        public override void InitBody()
        {
            InitStats(100, 100, 25);

            Hue = 0x824E;
            Female = false;

            Race = Race.Elf;
            // Body follows the Race assignment, so 605 is the final body value whatever Race
            // changes.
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
            // Movable is cleared before AddItem, so the staff cannot be taken.
            staff.Movable = false;
            AddItem(staff);

        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The int version written here is read back by ReadInt in Deserialize.
            writer.Write(0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
