/*
 * Defines a costume that hands a name, a number and zero to BaseCostume; CostumeCollectionBox
 * lists it as a reward in the group with final value 40.
 */
using Server;

namespace Server.Items
{
    public class CostumeEarthElemental : BaseCostume
    {
		[Constructable]
		public CostumeEarthElemental() : base("Earth Elemental Costume", 0x00E, 0)
		{
        }

        public CostumeEarthElemental(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // Writes version 0 after the base data, and Deserialize reads it back in that
            // position.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
