/*
 * Defines a Shimmering Effusion key for basepeerlesskey, with two fixed points and a fixed
 * rectangle of map coordinates. It gives the key its own graphic and hue, and the map comes from
 * the caller or defaults to Trammel.
 */
using Server;
using Server.Network;
using Server.Misc;
using Server.Gumps;
using Server.Mobiles;
using Server.Items;

namespace Server.Items
{
	public class ShimmeringEffusionKey : basepeerlesskey
	{
		/// <summary>
		/// The map argument is passed straight to the base key. The bag classes use this
		/// constructor to make a Felucca or a Trammel key.
		/// </summary>
		[Constructable]
		public ShimmeringEffusionKey( Map map ) : base( "Shimmering Effusion", "ShimmeringEffusion", new Point3D( 6511, 121, -20 ), new Point3D ( 6536, 117, -20 ), map, new Rectangle2D (new Point2D (6498, 109), new Point2D(6544, 145)))
		{
			ItemID = 0x1F19;
			Hue = 1151;
		}
		 
		/// <summary>
		/// A key created without a map argument is tied to Trammel.
		/// </summary>
		[Constructable]
		public ShimmeringEffusionKey() : this( Map.Trammel )
		{
		}

		public ShimmeringEffusionKey( Serial serial ) :  base ( serial )
		{
		}
		 
		public override void Serialize( GenericWriter writer )
		{
      			base.Serialize( writer );
      			writer.Write( (int) 0 );
		}
      
	  	public override void Deserialize( GenericReader reader )
	  	{
			base.Deserialize( reader );
			int version = reader.ReadInt();
	  	}
	}
}
