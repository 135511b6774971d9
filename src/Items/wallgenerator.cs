using System;
using System.Collections.Generic;
using Server;

namespace Server.Items
{
	public class wallgenerator
	{
		/// <summary>
		/// Raises a line of length wall pieces centred on p, running east-west when eastwest is
		/// set and north-south otherwise, and removes them after the given seconds.
		/// </summary>
		public static void GenerateDualWall( Point3D p, Map map, bool eastwest, int length, int seconds, int hue )
		{
			if ( map == null || map == Map.Internal )
				return;

			int count = Math.Max( 1, length );
			int first = -( count / 2 );
			List<Item> pieces = new List<Item>();

			for ( int i = 0; i < count; ++i )
			{
				int offset = first + i;
				Point3D loc = eastwest ? new Point3D( p.X + offset, p.Y, p.Z ) : new Point3D( p.X, p.Y + offset, p.Z );

				WallPiece piece = new WallPiece( eastwest, hue );
				piece.MoveToWorld( loc, map );
				pieces.Add( piece );
			}

			Timer.DelayCall( TimeSpan.FromSeconds( Math.Max( 0, seconds ) ), new TimerStateCallback( RemoveWall ), pieces );
		}

		private static void RemoveWall( object state )
		{
			foreach ( Item piece in (List<Item>)state )
			{
				if ( !piece.Deleted )
					piece.Delete();
			}
		}

		public class WallPiece : Item
		{
			public WallPiece( bool eastwest, int hue ) : base( eastwest ? 0x0081 : 0x0080 )
			{
				Name = "a wall";
				Movable = false;
				Hue = hue;
			}

			public WallPiece( Serial serial ) : base( serial )
			{
			}

			public override void Serialize( GenericWriter writer )
			{
				base.Serialize( writer );

				writer.Write( (int) 0 );
			}

			/// <summary>
			/// The wall is temporary: a saved piece is removed when the world loads.
			/// </summary>
			public override void Deserialize( GenericReader reader )
			{
				base.Deserialize( reader );

				reader.ReadInt();

				Timer.DelayCall( TimeSpan.Zero, new TimerCallback( Delete ) );
			}
		}
	}
}
