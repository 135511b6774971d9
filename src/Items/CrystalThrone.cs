/*
 * Defines a flippable furniture throne that starts on graphic 13805, the first of its two flip
 * graphics, weighs 15, and saves only a version number beyond the base item data.
 */
using Server;
using Server.Network;
using Server.Misc;

namespace Server.Items
{
	[Furniture]
	[Flipable( 13805, 13806 )]
	public class CrystalThrone : Item
	{
		[Constructable]
		public CrystalThrone() : base( 13805 )
		{
            Weight = 15;
        }

		public CrystalThrone( Serial serial ) : base( serial )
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
