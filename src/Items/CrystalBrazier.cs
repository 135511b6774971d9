/*
 * Defines a furniture brazier with a fixed graphic and weight 8; unlike the crystal statues it has
 * no flip attribute, and it saves only a version number.
 */
using Server;
using Server.Network;
using Server.Misc;

namespace Server.Items
{
	[Furniture]
	public class CrystalBrazier : Item
	{
		[Constructable]
		public CrystalBrazier() : base( 13807 )
		{
            Weight = 8;
        }

		public CrystalBrazier( Serial serial ) : base( serial )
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
