/*
 * Places an immovable item using graphic 0x0067. Saving and loading rely on the base Item plus a
 * version number of 0.
 */
using Server;

namespace Server.Items
{
    public class Wall2 : Item
    {
        [Constructable]
        public Wall2()
            : base(0x0067)
        {
            Movable = false;
        }

        public Wall2(Serial serial)
            : base(serial)
        {
        }
        
        public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
		}
		
		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
