/*
 * Ethereal mount type whose constructor passes two ids to EtherealMount and sets the name. Saving
 * and loading add only a version number to the base data.
 */
using System;
using Server;

namespace Server.Mobiles
{
	public class EtherealSeahorse : EtherealMount
	{
		[Constructable]
		public EtherealSeahorse() : base( 0x25BA, 0x3EB3 )
		{
			Name = "Ethereal Sea Horse";
		}

		public EtherealSeahorse( Serial serial ) : base( serial )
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
