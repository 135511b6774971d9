using System;
using Server;
using Server.Network;
using Server.Misc;
using Server.Gumps;
using Server.Mobiles;
using Server.Items;

namespace Server.Items
{
	/// <summary>
	/// Expiring key named "scattered crystals", given a six-hour lifetime through baseexpirekey.
	/// </summary>
	public class scatteredcrystals: baseexpirekey
	{
		[Constructable]
		public scatteredcrystals() : base( "scattered crystals", 0x223A, 1150, TimeSpan.FromHours(6))
		{
		}
	 
		public scatteredcrystals( Serial serial ) :  base ( serial )
		{
		}
		 
      		/// <summary>
      		/// Writes only a version; the expiry state belongs to baseexpirekey.
      		/// </summary>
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
