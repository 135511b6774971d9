/*
 * Defines a regular-loot Shimmering Effusion monster statuette. The constructor fixes its
 * statuette type and name, and saving adds only a version number after the base data.
 */
using Server;

namespace Server.Items
{
    public class ShimmeringEffusionStatue : MonsterStatuette
    {
        [Constructable]
        public ShimmeringEffusionStatue()
            : base(MonsterStatuetteType.ShimmeringEffusion)
	    {
            Name = "Shimmering Effusion Statuette";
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

        public ShimmeringEffusionStatue(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// Version 0 follows the base data, and Deserialize reads that int back in the same
        /// position.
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
