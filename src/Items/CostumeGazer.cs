/*
 * Defines a costume that gives BaseCostume a name, a number and zero; CostumeCollectionBox lists
 * it as a reward with final value 20.
 */
using Server;

namespace Server.Items
{
    public class CostumeGazer : BaseCostume
    {
		[Constructable]
		public CostumeGazer() : base("Gazer Costume", 0x016, 0)
		{
        }

        public CostumeGazer(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // Version 0 follows the base data, matching the ReadInt in Deserialize.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader ) 
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
