/*
 * Defines a key item that passes a fixed name pair, two Trammel points and a rectangle to
 * basepeerlesskey, then sets its own graphic and hue.
 */
namespace Server.Items
{
	public class JormundgandKey : basepeerlesskey
	{
		[Constructable]
		public JormundgandKey() : base( "Jormundgand", "Jormundgand", new Point3D( 5157, 1040, 7 ), new Point3D( 5157, 1060, 7 ), Map.Trammel, new Rectangle2D( new Point2D( 5137, 1031 ), new Point2D( 5252, 1069 )))
		{
			ItemID = 0x20FE;
			Hue = 286;
		}

		public JormundgandKey( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Writes version 0 after the base data; Deserialize reads the base first and then this
			// int, in the same order.
			writer.Write( (int)0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
