/*
 * Defines Ivanna, a MondainQuester whose Quests list holds IveGotABoneToPick. The constructor sets
 * her name, title and two skills. InitBody gives her an elf race and an explicit female elf body.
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
    public class Ivanna : MondainQuester
    {
        /// <summary>
        /// Returns a new one-element array naming the BoneHound kill quest.
        /// </summary>
        public override Type[] Quests { get { return new Type[] { typeof(IveGotABoneToPick) }; } }

        [Constructable]

        public Ivanna() : base("Ivanna", "the druid")
        {
            SetSkill(SkillName.Meditation, 60.0, 83.0);
            SetSkill(SkillName.Focus, 60.0, 83.0);
        }


        public Ivanna(Serial serial) : base(serial)
        {
        }

        public override void InitBody()
        {
            InitStats(100, 100, 25);

            Hue = 0x824E;
            Female = true;

            Race = Race.Elf;
            // Body is assigned after Race, so the explicit 606 is what remains after any body the
            // Race setter may have chosen.
            Body = 606;
        }

        public override void InitOutfit()
        {
            AddItem(new FemaleElvenRobe(1364));
            AddItem(new Sandals());
            AddItem(new Obi(1191));
            AddItem(new GoldBracelet());

            HairItemID = 0x203C;

            Item staff = new GnarledStaff();
            staff.Hue = 1190;
            // The staff's hue and Movable flag are set before AddItem equips it.
            staff.Movable = false;
            AddItem(staff);

        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Writes the version as an int to match ReadInt.
            writer.Write(0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
