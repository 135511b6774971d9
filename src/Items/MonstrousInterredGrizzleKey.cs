/*
 * A constructable key item tied to the Monstrous Interred Grizzle that passes fixed data to
 * basepeerlesskey: a display name, a second name string, two Malas Point3D locations and a
 * Rectangle2D from (165, 1720) to (187, 1749).
 */
using Server.Mobiles;

namespace Server.Items
{
	public class MonstrousInterredGrizzleKey : basepeerlesskey
	{
		[Constructable]
		public MonstrousInterredGrizzleKey() : base( "Monstrous Interred Grizzle", "MonstrousInterredGrizzle", new Point3D( 176,1732,90 ), new Point3D( 178, 1745, 50 ), Map.Malas, new Rectangle2D( new Point2D( 165, 1720 ), new  Point2D( 187, 1749 ) ) )
		{
		}

		public MonstrousInterredGrizzleKey( Serial serial ) : base( serial )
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
