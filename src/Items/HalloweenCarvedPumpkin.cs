/*
 * A carved-pumpkin light that starts unlit as one of two random graphics. It swaps between
 * matching lit and unlit graphics through the two ItemID properties. On creation it may also get a
 * random hue, and sometimes a custom name, and its tooltip shows one extra fixed label line.
 */
using System;
using Server;
using Server.Misc;
using Server.Network;

namespace Server.Items
{
	public class HalloweenCarvedPumpkin : BaseLight
	{
		/// <summary>
		/// Each starting graphic has its own pair: 0x4694 lights to 0x4691 and any other graphic
		/// lights to 0x4695. UnlitItemID maps 0x4691 back to 0x4694 and anything else to 0x4698.
		/// </summary>
		public override int LitItemID { get { return (ItemID == 0x4694) ? 0x4691 : 0x4695; } }
		public override int UnlitItemID { get { return (ItemID == 0x4691) ? 0x4694 : 0x4698; } }

		[Constructable]
		public HalloweenCarvedPumpkin() : base( Utility.RandomList( 0x4694, 0x4698 ) )
		{
			Movable = true;
			Duration = TimeSpan.Zero;
			Burning = false;
			Light = LightType.Circle150;
			Weight = 3.0;
			// About 25% of pumpkins get one of five hues. Half of the rest (37.5% overall) get hue
			// 2075 or 2076 plus one of two names. The remaining 37.5% keep the default hue and
			// name.
			if( 0.25 >= Utility.RandomDouble() )
				Hue = Utility.RandomList( 1175, 1157, 1359, 1163, 1155 );
		
			else if( 0.5 >= Utility.RandomDouble() )
			{
				Hue = Utility.RandomList( 2075, 2076 );
				Name = 0.5 >= Utility.RandomDouble() ? "Death's Carved Pumpkin" : "Red Squirrel's Carved Pumpkin";
			}
		}

		public HalloweenCarvedPumpkin( Serial serial ) : base( serial )
		{
		}

		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );

			list.Add( 1060658, "Halloween \t2011" );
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
