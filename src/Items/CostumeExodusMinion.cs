/*
 * Defines a costume that only supplies a name, a number and zero to BaseCostume, and
 * CostumeCollectionBox offers it in its last reward group, with final value 50.
 */
using Server;

namespace Server.Items
{
    public class CostumeExodusMinion : BaseCostume
    {
		[Constructable]
		public CostumeExodusMinion() : base("Exodus Minion Costume", 0x2F5, 0)
		{
        }

        public CostumeExodusMinion(Serial serial) : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // Version 0 after the base data; Deserialize reads exactly this one int.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
