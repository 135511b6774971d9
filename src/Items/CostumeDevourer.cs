/*
 * Defines a costume that passes a name, a number and zero to BaseCostume, and CostumeCollectionBox
 * offers it as a reward with final value 30.
 */
using Server;

namespace Server.Items
{
    public class CostumeDevourer : BaseCostume
    {
		[Constructable]
		public CostumeDevourer() : base("Devourer Costume", 0x12F, 0)
		{
        }

        public CostumeDevourer(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // This int must stay in step with the ReadInt in Deserialize.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader ) 
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
