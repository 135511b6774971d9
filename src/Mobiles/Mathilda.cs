/*
 * Defines Mathilda, a MondainQuester whose Quests list holds ItsBadForTheTeeth. The constructor
 * sets her name, title and two skills. InitBody builds a female human body. InitOutfit adds a
 * robe, sandals, hat and bracelet, plus a staff that cannot be moved.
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
    public class Mathilda : MondainQuester
    {
        /// <summary>
        /// The one-element array names ItsBadForTheTeeth, whose reward is the StaffOfSparks.
        /// </summary>
        public override Type[] Quests { get { return new Type[] { typeof(ItsBadForTheTeeth) }; } }

        [Constructable]

        public Mathilda(): base("Mathilda", "the witch")
        {
            // Meditation and Focus are given the shared 60.0 to 83.0 range.
            SetSkill(SkillName.Meditation, 60.0, 83.0);
            SetSkill(SkillName.Focus, 60.0, 83.0);
        }


        public Mathilda(Serial serial) : base(serial)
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

            Item staff = new GnarledStaff();
            // Movable is set false before AddItem, so the staff stays equipped.
            staff.Movable = false;
            AddItem(staff);

        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The literal 0 is an int, keeping the layout that ReadInt expects.
            writer.Write(0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
