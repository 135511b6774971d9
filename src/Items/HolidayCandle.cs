/*
 * Defines a blessed, movable light that starts unlit, and whose Flip method swaps it between two
 * facings.
 */
using System;
using Server;

namespace Server.Items
{
	[FlipableAttribute]
	public class HolidayCandle : BaseLight
	{
		/// <summary>
		/// Both IDs follow the current facing, so lighting or putting out the candle keeps the
		/// graphic, and only Flip changes it.
		/// </summary>
		public override int LitItemID { get { return ( ItemID == 0x236E ? 0x236E : 0x2371 ); } }
		public override int UnlitItemID { get { return ( ItemID == 0x236E ? 0x236E : 0x2371 ); } }

		[Constructable]
		public HolidayCandle() : base(0x236E)
		{
			this.Name = "a holiday candle";
			this.LootType = LootType.Blessed;
			this.Movable = true;
			this.Duration = TimeSpan.Zero;
			this.Burning = false;
			this.Light = LightType.Circle225;
			this.Weight = 1.0;
		}

		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			// Adds one label/value line after the base properties.
			list.Add( 1060658, "Christmas \t2010" ); // ~1_val~: ~2_val~
		}

		public HolidayCandle( Serial serial ) : base( serial )
		{
		}

		public void Flip()
		{
			// Light is reset before the graphic swap, and any ItemID other than these two is left
			// unchanged.
			this.Light = LightType.Circle225;

			switch ( this.ItemID )
			{
				case 0x236E:
					this.ItemID = 0x2371;
					break;
				case 0x2371:
					this.ItemID = 0x236E;
					break;
			}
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
