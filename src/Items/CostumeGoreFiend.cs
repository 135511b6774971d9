/*
 * Defines a costume that passes a name, a number and zero to BaseCostume, and CostumeCollectionBox
 * offers it as a reward with final value 30.
 */
using Server;

namespace Server.Items
{
    public class CostumeGoreFiend : BaseCostume
    {
		[Constructable]
		public CostumeGoreFiend() : base("Gore Fiend Costume", 0x131, 0)
		{
        }

        public CostumeGoreFiend(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // Writes version 0 after the base data so that Deserialize can read it back.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader ) 
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
