/*
 * Defines two entry kits, one built on a new Felucca key and one on a new Trammel key. Each passes
 * counts 3, 1 and 1 to peerlesskeybag. Following that constructor, each kit holds the passed key,
 * three main copies, one single-use secondary copy, one reusable secondary copy and an instruction
 * item.
 */
using Server;
using Server.Network;
using Server.Misc;
using Server.Gumps;
using Server.Mobiles;
using Server.Items;

namespace Server.Items
{
	public class ShimmeringEffusionKeyBagFel : peerlesskeybag
	{
		/// <summary>
		/// A fresh key is created for every bag and dropped into it by the base constructor, so no
		/// key object is shared between bags.
		/// </summary>
		[Constructable]
		public ShimmeringEffusionKeyBagFel() : base (new ShimmeringEffusionKey(Map.Felucca), 3, 1, 1)
		{
		}

		public ShimmeringEffusionKeyBagFel( Serial serial ) :  base ( serial )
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

	public class ShimmeringEffusionKeyBagTram : peerlesskeybag
	{
		/// <summary>
		/// Same layout as the Felucca kit, differing only in the map given to the key.
		/// </summary>
		[Constructable]
		public ShimmeringEffusionKeyBagTram() : base (new ShimmeringEffusionKey(Map.Trammel), 3, 1, 1)
		{
		}

		public ShimmeringEffusionKeyBagTram( Serial serial ) :  base ( serial )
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
