/*
 * A blessed, one-stone decorative garland that can be flipped between two graphics. It shows one
 * extra property line with a seasonal label. It has no behaviour beyond display and saves only a
 * version number.
 */
using Server;
using Server.Mobiles;
using Server.Targeting;
using Server.Network;
using Server.Multis;

namespace Server.Items
{
    /// <summary>
    /// Lists the two graphics the garland switches between when flipped. The constructor starts it
    /// on the second of them.
    /// </summary>
    [FlipableAttribute( 0x3BBB, 0x3BBC  )]
    public class Garland: Item
    {
        
        [Constructable]
        public Garland() : base(0x3BBC)
        {
            Name = "a garland";
            LootType = LootType.Blessed;
            Weight = 1.0;
        }

        public override void GetProperties(ObjectPropertyList list)
        {
            base.GetProperties(list);
            // Adds one property line built from cliloc 1060658, with the label text passed as its
            // argument string.
            list.Add(1060658, "Christmas \t2010");
        }

        public Garland(Serial serial)
            : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
