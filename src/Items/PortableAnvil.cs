/*
 * A named anvil item with no behavior beyond base Item; its save format is base data followed by
 * an int version of 0.
 */
using System;
using Server;

namespace Server.Items
{
	public class PortableAnvil : Item
	{
		[Constructable]
		public PortableAnvil() : base( 0xFAF )
		{
			Name = "a portable anvil";
		}

		public PortableAnvil( Serial serial ) : base( serial )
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
