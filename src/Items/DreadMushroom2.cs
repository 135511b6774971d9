/*
 * Defines a plain, non-stackable item weighing 10 with a fixed display name and graphic, saved and
 * loaded with only a version number after the base item data.
 */
using Server;

namespace Server.Items
{
    public class DreadMushroom2 : Item
    {
      
        [Constructable]
        public DreadMushroom2() : base (0x222F)
        {
            Name = "Dreadhorn Tainted Mushroom ";
            Weight = 10.0;
			Stackable = false;
        }

        public DreadMushroom2( Serial serial ) : base( serial )
        {
        }

        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );

            writer.Write( (int) 0 ); // version
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );

            // Only version 0 has been written, so nothing else follows the version and the value
            // is read only to move past it.
            int version = reader.ReadInt();
        }
    }
}
