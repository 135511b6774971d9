/*
 * Ethereal mount type that gives EtherealMount two ids and sets its name. The only state it writes
 * and reads itself is a version number after the base data.
 */
using System;
using Server;

namespace Server.Mobiles
{
	public class EtherealZostrich : EtherealMount
	{
		[Constructable]
		public EtherealZostrich() : base( 0x2136, 0x3EAC )
		{
			Name = "Ethereal Zostrich";
		}

		public EtherealZostrich( Serial serial ) : base( serial )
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
