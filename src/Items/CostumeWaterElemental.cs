/*
 * Defines a costume that passes a name, a number and zero to BaseCostume, and CostumeCollectionBox
 * offers it as a reward with final value 40.
 */
using Server;

namespace Server.Items
{
    public class CostumeWaterElemental : BaseCostume
    {
		[Constructable]
		public CostumeWaterElemental() : base("Water Elemental Costume", 0x010, 0)
		{
        }

        public CostumeWaterElemental(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // Version 0 follows the base data; it must be read back by the ReadInt in Deserialize.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader ) 
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
