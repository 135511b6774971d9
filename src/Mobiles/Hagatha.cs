/*
 * Defines Hagatha, a MondainQuester whose Quests list holds DoYouWantToKnowASecretQuest. The
 * constructor sets her name, title and two skills. InitBody builds a female human body. InitOutfit
 * adds a robe, sandals, hat and bracelet, plus a staff that cannot be moved.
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
    public class Hagatha : MondainQuester
    {
        /// <summary>
        /// Lists one quest type, so this NPC is where the DerangedWitchHint is earned.
        /// </summary>
        public override Type[] Quests { get { return new Type[] { typeof(DoYouWantToKnowASecretQuest) }; } }

        [Constructable]

        public Hagatha()
            : base("Hagatha", "the shady witch")
        {
            SetSkill(SkillName.Meditation, 60.0, 83.0);
            SetSkill(SkillName.Focus, 60.0, 83.0);
        }


        public Hagatha(Serial serial)
            : base(serial)
        {
        }

        public override void InitBody()
        {
            InitStats(100, 100, 25);

            Hue = 0x83EA;
            Female = true;

            // Body is set after Female in InitBody, the same order used by the other female human
            // quest givers.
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
            // Movable is cleared before equipping, so the staff cannot be lifted.
            staff.Movable = false;
            AddItem(staff);

        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Writes an int version that Deserialize reads back.
            writer.Write(0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
