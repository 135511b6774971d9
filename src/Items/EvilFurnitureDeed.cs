/*
 * Defines a named deed that has no use behaviour of its own and saves only a version number after
 * the base item data.
 */
using System;
using Server;

namespace Server.Items
{
	public class EvilFurnitureDeed : Item
	{
		[Constructable]
		public EvilFurnitureDeed() : base( 0x14F0 )
		{
			Name = "an evil furniture deed";
		}

		public EvilFurnitureDeed( Serial serial ) : base( serial )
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
