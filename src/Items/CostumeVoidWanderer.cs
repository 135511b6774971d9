/*
 * Defines a costume that only hands a name, a number and zero to BaseCostume; CostumeCollectionBox
 * lists it among its last rewards, with final value 50.
 */
using System;
using Server;

namespace Server.Items
{
    public class CostumeVoidWanderer : BaseCostume
    {
		[Constructable]
		public CostumeVoidWanderer() : base("Void Wanderer Costume", 0x13C, 0)
		{
        }

        public CostumeVoidWanderer(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // Only version 0 is added after the base data, and Deserialize reads it back in the
            // same place.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader ) 
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
