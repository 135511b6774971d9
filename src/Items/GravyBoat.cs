/*
 * A decorative item with a fixed graphic, hue and name; it saves only a version number after the
 * base item data.
 */
using Server;

namespace Server.Items
{
	public class GravyBoat : Item
	{
		[Constructable]
		public GravyBoat() : base( 0x14F3 )
		{
			Hue = 1192;
			Name = "A gravy boat";
		}

		public GravyBoat( Serial serial ) : base( serial)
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
