/*
 * Defines a costume that only supplies BaseCostume with a name, a number and zero;
 * CostumeCollectionBox lists it among the rewards with final value 50.
 */
using Server;

namespace Server.Items
{
    public class CostumeBoneDemon : BaseCostume
    {
		[Constructable]
		public CostumeBoneDemon() : base("Bone Demon Costume", 0x134, 0)
		{
        }

        public CostumeBoneDemon(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // Writes version 0 after the base data, matching the ReadInt in Deserialize.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader ) 
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
