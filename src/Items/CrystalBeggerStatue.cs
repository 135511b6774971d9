/*
 * Defines a furniture statue that flips between two graphics, starts on the first of them at
 * weight 20, and saves only a version number beyond the base item data.
 */
using Server;
using Server.Network;
using Server.Misc;

namespace Server.Items
{
	[Flipable( 13816, 13817 )]
	[Furniture]
	public class CrystalBeggerStatue : Item
	{
		[Constructable]
		public CrystalBeggerStatue() : base( 13816 )
		{
            Weight = 20;
        }

		public CrystalBeggerStatue( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
