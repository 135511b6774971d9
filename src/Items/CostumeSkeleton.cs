/*
 * Defines a costume that passes a name, a number and zero to BaseCostume; CostumeCollectionBox
 * lists it as a reward with final value 10.
 */
using Server;

namespace Server.Items
{
    public class CostumeSkeleton : BaseCostume
    {
		[Constructable]
		public CostumeSkeleton() : base("Skeleton Costume", 0x032, 0)
		{
        }

        public CostumeSkeleton(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // Version 0 follows the base data and is matched by ReadInt in Deserialize.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader ) 
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
