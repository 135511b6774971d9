/*
 * Defines a single blessed gossamer item with a fixed name, a hue and a weight of 1. It is not
 * made stackable, and it saves only a version number.
 */
using Server;

namespace Server.Items
{
    public class Gossamer : Item
    {
        [Constructable]
        public Gossamer() : base( 0x1BD2 )
        {
            Name = "Gossamer";
            Hue = 0x47E;

            Weight = 1;
            LootType = LootType.Blessed;
        }

        public Gossamer( Serial serial ) : base( serial )
        {
        }

        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );

            // Version 0 after the base data, read back by the ReadInt in Deserialize.
            writer.Write( (int) 0 );
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );

            int version = reader.ReadInt();
        }
    }
}
