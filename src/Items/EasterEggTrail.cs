/*
 * A blessed, immovable egg used as a trail marker. Each egg takes a hue picked at random from a
 * fixed list when it is constructed. It has no interaction of its own, and serialization adds only
 * a version number to the base item's data.
 */
using Server;
using Server.Mobiles;
using Server.Targeting;
using Server.Network;
using Server.Multis;

namespace Server.Items
{
    public class EasterEggTrail : Item
    {
        [Constructable]
        public EasterEggTrail() : base(0x2809)
        {
            // Every egg picks its hue on its own, so a row of placed eggs shows mixed colours.
            Hue = Utility.RandomList(
                0x29, 0x1ef, 0x237, 0x30, 0x83,
                0x4b, 0x3e9, 0x491, 0x483, 0x48C,
                0x488, 0x48A, 0x8A2, 0x52C, 0x485,
                0x554, 0x484, 0x835, 0x501, 0x486,
                0x4F2, 0x47E, 0x48F, 0x455, 0x21,
                0x58C, 0x66C, 0x54F, 0x48E, 0x48D,
                0x494, 0x490, 0x497, 0x480, 0x489,
                0x47F, 0x482, 0x481, 0x499
                );
            Name = "An Easter Egg (Follow the Trail!)";
            Movable = false;
            Weight = 1.0;
            LootType = LootType.Blessed;
        }

        public EasterEggTrail(Serial serial) : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Version 0. Deserialize reads this int back and does nothing more with it.
            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
