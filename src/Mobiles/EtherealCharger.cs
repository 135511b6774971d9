/*
 * Ethereal mount type that passes two ids to EtherealMount and sets its name. After the base data,
 * it saves and reads only a version number.
 */
using System;
using Server;

namespace Server.Mobiles
{
	public class EtherealCharger : EtherealMount
	{
		[Constructable]
		public EtherealCharger() : base( 0x2D9C, 0x3E92 )
		{
			Name = "Ethereal Charger";
		}

		public EtherealCharger( Serial serial ) : base( serial )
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
