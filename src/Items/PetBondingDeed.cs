/*
 * A plain deed item with a fixed graphic, name and hue and no use behavior of its own; it saves
 * only base data and an int version of 0.
 */
using System;
using Server;

namespace Server.Items
{
	public class PetBondingDeed : Item
	{
		[Constructable]
		public PetBondingDeed() : base( 0x14F0 )
		{
			Name = "a pet bonding deed";
			Hue = 0x23C;
		}

		public PetBondingDeed( Serial serial ) : base( serial )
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
