/*
 * Defines a costume that forwards a name, a number and zero to BaseCostume, and
 * CostumeCollectionBox offers it as a reward with final value 30.
 */
using Server;

namespace Server.Items
{
    public class CostumeRavager : BaseCostume
    {
		[Constructable]
		public CostumeRavager() : base("Ravager Costume", 0x13A, 0)
		{
        }

        public CostumeRavager(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // The version int written here is the one Deserialize reads after the base data.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader ) 
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
