/*
 * Defines two items. The first is a crystal item whose graphic is drawn at random from a range
 * when it is created. The second is a regular-loot Mantra Effervescence monster statuette. Each
 * saves only a version number after its base data.
 */
using Server;
using Server.Network;
using Server.Items;
using Server.Mobiles;
using Server.Misc;
using Server.Prompts;
using Server.Gumps;

namespace Server.Items
{
    public class ShimmeringCrystal : Item
    {
        [Constructable]
        public ShimmeringCrystal() : base(Utility.RandomMinMax(8710, 8748))		//take into account that there is no 8719 or 8729, 8739, 8749
	    {
            // Utility.RandomMinMax includes both ends, so 39 values from 8710 to 8748 can occur.
            // Three of them (8719, 8729, 8739) become 8710, giving 8710 a 4/39 chance against 1/39
            // for each other value. For example, a roll of 8729 ends as 8710.
            if (this.ItemID == 8719 || this.ItemID == 8729 || this.ItemID == 8739 || this.ItemID == 8749)
                this.ItemID = 8710;
            Name = "Shimmering Crystals";
            Weight = 2.5;
	    }

        public ShimmeringCrystal(Serial serial)
            : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }

    public class MantraEffervescenceStatue : MonsterStatuette
    {
        [Constructable]
        public MantraEffervescenceStatue()
            : base(MonsterStatuetteType.MantraEffervescence)
	    {
            Name = "Mantra Effervescence Statuette";
            LootType = LootType.Regular;
        }

        /// <summary>
        /// Properties are forced into view exactly when the object property list system is enabled.
        /// </summary>
        public override bool ForceShowProperties
        {
            get
            {
                return ObjectPropertyList.Enabled;
            }
        }

        public MantraEffervescenceStatue(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// Only version 0 is added after the base statuette data.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
