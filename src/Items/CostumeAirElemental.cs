/*
 * Defines a costume with no logic of its own: it passes a display name, a number and zero to
 * BaseCostume, and CostumeCollectionBox lists it as a reward with final value 40.
 */
using Server;

namespace Server.Items
{
    public class CostumeAirElemental : BaseCostume
    {
		[Constructable]
		public CostumeAirElemental() : base("Air Elemental Costume", 0x00D, 0)
		{
        }

        public CostumeAirElemental(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // Version 0 follows the base data and is read back by ReadInt in Deserialize.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader ) 
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
