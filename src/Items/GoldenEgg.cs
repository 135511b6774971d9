/*
 * Defines an egg built through baseexpirekey from a fixed name, graphic, hue 1177 and a six-hour
 * TimeSpan.
 */
using System;

namespace Server.Items
{
	public class GoldenEgg : baseexpirekey
	{
		[Constructable]
		public GoldenEgg() : base("A Golden Easter Egg", 0x2808, 1177, TimeSpan.FromHours( 6 ))
		{
		}


		public GoldenEgg( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Only a version number is written, and Deserialize reads it back.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
