/*
 * A named forge item with no behavior beyond base Item; its save format is base data followed by
 * an int version of 0.
 */
using System;
using Server;

namespace Server.Items
{
	public class PortableForge : Item
	{
		[Constructable]
		public PortableForge() : base( 0xFB1 )
		{
			Name = "a portable forge";
		}

		public PortableForge( Serial serial ) : base( serial )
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
