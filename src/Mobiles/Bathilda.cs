/*
 * Defines Bathilda, a MondainQuester whose Quests list holds BrewedAwakeningsQuest. The
 * constructor sets her name, title and two skills. InitBody and InitOutfit build a female human
 * body, then dress it in a robe, sandals, hat and bracelet, plus a staff that players cannot move.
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
    public class Bathilda : MondainQuester
    {
        /// <summary>
        /// A new one-element array is built on each read, so this NPC offers exactly one quest
        /// type.
        /// </summary>
        public override Type[] Quests { get { return new Type[] { typeof(BrewedAwakeningsQuest) }; } }

        /// <summary>
        /// Marks the parameterless constructor for in-game creation; saved mobiles are rebuilt
        /// through the Serial constructor instead.
        /// </summary>
        [Constructable]

        public Bathilda()
            : base("Bathilda", "the cook")
        {
            SetSkill(SkillName.Meditation, 60.0, 83.0);
            SetSkill(SkillName.Focus, 60.0, 83.0);
        }


        public Bathilda(Serial serial)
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

            // Movable is cleared before AddItem, so the staff cannot be picked up from the NPC.
            Item staff = new GnarledStaff();
            staff.Movable = false;
            AddItem(staff);

        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The literal 0 is an int, which matches the ReadInt in Deserialize.
            writer.Write(0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
