/*
 * Ethereal mount type that hands two ids to the EtherealMount base and names itself. Its own saved
 * state is just a version number after the base data.
 */
using System;
using Server;

namespace Server.Mobiles
{
	public class EtherealPolarBear : EtherealMount
	{
		[Constructable]
		public EtherealPolarBear() : base( 0x20E1, 0x3EC5 )
		{
			Name = "Ethereal Polar Bear";
		}

		public EtherealPolarBear( Serial serial ) : base( serial )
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
