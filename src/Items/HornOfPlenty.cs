/*
 * A house decoration that works only once locked down: on double-click it hands a random food item
 * to a nearby living player, then refuses further use for five minutes. The UseDelay flag is the
 * only shared state; OnDoubleClick sets it and a delayed call to ResetDelay clears it. The flag is
 * not saved, so it is false again after a load.
 */
using System;  
using Server;
using Server.Spells;
using Server.Multis;
using Server.Mobiles;
using Server.Network;
using Server.Spells.Third;

namespace Server.Items
{
	[FlipableAttribute( 0x46A0, 0x46A1 )]
	public class HornOfPlenty : Item 
	{
		public bool UseDelay;

		[Constructable]
		public HornOfPlenty() : base( 0x46A0 )
		{
			Name = "Horn Of Plenty";
			Weight = 2;
		}

		public bool IsOwner( Mobile mob )
		{
			BaseHouse house = BaseHouse.FindHouseAt(this);

			return house != null && house.IsOwner(mob);
		}

		public override void OnDoubleClick( Mobile from )
		{
			// The checks run in order: lock-down, then cooldown, then range. While the horn is
			// cooling down, a distant player gets the wait message rather than the distance one.
			if( !IsLockedDown )
			{
				from.SendLocalizedMessage(502693); // You must lock that down in order to use it.
			}
			else if ( UseDelay ) {
				from.SendMessage("You must wait before you can retrieve another item");
			}
			else if ( from.InRange( this, 1 ) == false )
			{
				from.SendMessage("You are too far away");
			}
			else if ( !UseDelay && from.InRange( this, 1 ) && from.Alive && from != null)
			{
				UseDelay = true;

				from.LocalOverheadMessage( MessageType.Regular,0x3F,true, "* You grab an item from the horn of plenty *" ); 

				
				Item item = new Apple();

				// Utility.Random(10) yields 0 to 9, so every case replaces the Apple assigned
				// above, and each food has a one-in-ten chance.
				switch ( Utility.Random(10) )
				{
					case 0: item = new Apple(); break;
					case 1: item = new Onion(); break;
					case 2: item = new Ham(); break;
					case 3: item = new CookedBird(); break;
					case 4: item = new Turnip(); break;
					case 5: item = new Pumpkin(); break;
					case 6: item = new Carrot(); break;
					case 7: item = new Squash(); break;
					case 8: item = new FrenchBread(); break;
					case 9: item = new EarOfCorn(); break;
				}
				from.GiveItem( item );
				Timer.DelayCall( TimeSpan.FromMinutes( 5.0 ), new TimerCallback( ResetDelay ) );
			}
		}

		public void ResetDelay()
		{
			UseDelay = false;
		}
		
		public HornOfPlenty( Serial serial ) : base( serial )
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
