/*
 * A light decorative nest item using graphic 0x1AD4, weighing 0.5, whose save data holds only a
 * version number after the base item's data.
 */
using Server;
using Server.Engines.Harvest;

namespace Server.Items
{
	public class BirdNest : Item
	{
		[Constructable]
		public BirdNest() : base( 0x1AD4 )
		{
			Name = "A bird's nest";
			Weight = 0.5;
		}

		public BirdNest( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Version 0; Deserialize reads this int back and keeps nothing from it.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
