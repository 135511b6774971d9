/*
 * Defines a costume that only hands a name, a number and zero to BaseCostume, and
 * CostumeCollectionBox lists it in its last reward group, with final value 50.
 */
using Server;

namespace Server.Items
{
    public class CostumeArcaneDemon : BaseCostume
    {
		[Constructable]
		public CostumeArcaneDemon() : base("Arcane Demon Costume", 0x310, 0)
		{
        }

        public CostumeArcaneDemon(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // Only a version number of 0 is added to the base data, and Deserialize reads it back.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader ) 
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
