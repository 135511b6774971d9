/*
 * Turns a black staff into a charged fireworks item. BeginLaunch checks the map, spends a charge
 * and sends several rising bolts, and for each one a timer later calls FinishLaunch, which plays a
 * sound and a colored burst at the bolt's end point. The charge count is shown in the name
 * properties and saved after a version number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Items
{
	public class StaffOfSparks : BlackStaff
	{
		private int m_Charges;

		[CommandProperty( AccessLevel.Decorator )]
		public int Charges 
		{ 
			get{ return m_Charges; } 
			// Setting Charges refreshes the property list, so the count shown stays current.
			set{ m_Charges = value; InvalidateProperties(); } 
		} 

		[Constructable]
		public StaffOfSparks() : this( 100 )
		{
		}

		[Constructable]
		public StaffOfSparks( int charges )
		{
			Name = "Witch's Staff of Sparks";
			Hue = 1175;
			m_Charges = charges;
			LootType = LootType.Blessed;
		}

		public StaffOfSparks ( Serial serial ) : base( serial )
		{
		}

		public override void AddNameProperties( ObjectPropertyList list )
		{
			base.AddNameProperties( list );
			list.Add( 1060741, m_Charges.ToString() ); // charges: ~1_val~
		}

		public override void OnDoubleClick( Mobile from )
		{
			// Nothing happens unless the staff sits somewhere under the user, for example in their
			// pack.
			if ( !IsChildOf( from ) )
				return;

			BeginLaunch( from, true );
		}

		public void BeginLaunch( Mobile from, bool useCharges )
		{
			Map map = from.Map;
			// Without a real map there is nowhere to show effects, so the launch stops before any
			// charge is spent.
			if ( map == null || map == Map.Internal )
				return;

			if ( useCharges )
			{
				// With useCharges false the launch is free; otherwise a charge is taken first, so
				// 100 becomes 99.
				if( Charges > 0 )
					--Charges;
				else
				{
					from.SendLocalizedMessage( 502412 ); // There is not enough charge scribed on this item to complete the volley.
					return;
				}
			}

			from.SendMessage( "A spell flies out of the staff" );

			// Random(14) gives 0 to 13, so 3 to 16 bolts fire.
			int count = 3 + Utility.Random( 14 );
			for ( int i = 0; i < count; ++i )
			{
				Point3D start = GetWorldLocation();
				Point3D middle = new Point3D( start.X , start.Y,  start.Z + 10);
				// Each bolt ends up to 2 tiles off in X and Y and 42 above the staff: 10 for
				// middle plus 32.
				Point3D end = new Point3D( middle.X + Utility.RandomMinMax( -2, 2 ), middle.Y + Utility.RandomMinMax( -2, 2 ), middle.Z + 32);

				Effects.SendMovingEffect( new Entity( Serial.Zero, middle, map ), new Entity( Serial.Zero, end, map ), 0x36E4, 5, 0, false, false );
		
				// Each burst waits from 1 to just under 2 seconds; the object array carries the
				// owner, the end point and the map to FinishLaunch.
				Timer.DelayCall( TimeSpan.FromSeconds( 1.0 + (Utility.RandomDouble()) ), new TimerStateCallback( FinishLaunch ),
					new object[]{ from, end, map } );
			}
		}
    
		private void FinishLaunch( object state )
		{
			object[] states = (object[])state;

			Mobile m_From = (Mobile)states[0];
			Point3D end = (Point3D)states[1];
			Map map = (Map)states[2];
			int m_Hue = 1161; //Random color
			m_Hue = Utility.RandomList(0, 1160, 1174, 2405, 1358, 1108, 47, 1156, 32, 40, 1643);
			

			Effects.PlaySound( end, map, Utility.Random( 0x011B, 4 ) );
			// Random(4) picks one of four effect IDs 0x10 apart, each shown with the hue chosen
			// above.
			Effects.SendLocationEffect( end, map, 0x373A + (0x10 * Utility.Random( 4 )), 16, 10, m_Hue, 0 );
		}


		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int)0 ); // version

			// Charges are written after the version, matching the read order in Deserialize.
			writer.Write( (int) m_Charges );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();

			switch ( version )
			{
				case 0:
				{
					m_Charges = reader.ReadInt();
					break;
				}
			}
		}
	}
}
