/*
 * Models a pool of oil that lies unlit until triggered with TriggerType.Imbibed. Once lit, it
 * burns, sears mobiles on or next to it every second, and sometimes ignites nearby items. The flow
 * mirrors the burnable scenery: OnTrigger calls StartBurn, which sets a flame graphic and burn-out
 * time and starts a BurnTimer. The timer calls StopBurn once IsBurning turns false. Every pool is
 * also removed five minutes after it is created.
 */
using System;
using Server.Network;
using Server.Items;
using Server;
using System.Collections;
namespace Server.Items
{
	public class BurningOil : Item
	{
    	public DateTime m_BurnOutTime;
    	public BurnTimer timer;
    	public bool Ignited;
    	public Mobile m_activator;
		[CommandProperty( AccessLevel.GameMaster )]
        public DateTime BurnOutTime
        {
            get { return m_BurnOutTime; }
            set 
            {
            	m_BurnOutTime = value;
			}
        }
		[CommandProperty( AccessLevel.GameMaster )]
        public Mobile Activator
        {
            get { return m_activator; }
            set 
            {
            	m_activator = value;
			}
        }
        
        [CommandProperty( AccessLevel.GameMaster )]
        public bool IsBurning
        {
            get 
            { 
            	return BurnOutTime > DateTime.Now;
			}
        }
        
    	[Constructable]
		public BurningOil() : base( Utility.RandomMinMax( 4650, 4654 ) )
		{
			// The hue and name mark the unlit state; StartBurn replaces both.
			Hue = 1175;
			Name = "Oil";
			Movable = false;
			// Whether lit or unlit, the oil is removed five minutes after creation, and StartBurn
			// does not cancel this delayed Delete.
			Timer.DelayCall( TimeSpan.FromMinutes( 5 ), new TimerCallback( Delete ) );
		}
        
        public override bool CanBeTriggered { get { return true; } }
        /// <summary>
        /// Same rule as the burnable scenery: only an Imbibed trigger on oil that is not already
        /// burning lights it.
        /// </summary>
        public override bool OnTrigger( Mobile from, Item itemfrom, TriggerType type )
        {
        	if( IsBurning )
        		return false;
			if( type != TriggerType.Imbibed )
				return false;
			StartBurn( from );
			return true;
		}
		public void StartBurn( Mobile from )
		{
			if( IsBurning )
				return;
			if( from != null && from.InRange( this, 5 ) )
				from.SendMessage( "The oil ignites with flame!" );
			if( timer != null )
				timer.Stop();
			// One minute plus 30 to 69 seconds gives a burn of 90 to 129 seconds.
			BurnOutTime = DateTime.Now + TimeSpan.FromMinutes( 1 ) + TimeSpan.FromSeconds( 30 + Utility.Random( 40 ) );
			Hue = 0;
			ItemID = Utility.RandomList( 14732, 14742 );
			Name = "Burning Oil";
			Movable = false;
			Ignited = true;
			// Stored so that damage, and any items the timer ignites, are credited to the mobile
			// that lit the oil.
			Activator = from;
			timer = new BurnTimer( this );
			timer.Start();
		}
		public void StopBurn()
		{
			if( timer != null )
				timer.Stop();
			Delete();
		}
		private void DoDamage( Mobile m )
		{	
			m.PlaySound( 0x208 );
			// Fire damage of 35 + Amount × (1 to 5). With Amount 1 that is 36 to 40 per tick; with
			// Amount 3 it is 38 to 50.
			AOS.Damage( m, Activator, 35 + ( Amount * ( 1 + Utility.Random( 5 ) ) ), 0, 100, 0, 0, 0 );
		}
		public BurningOil( Serial serial ) : base( serial ) 
		{ 
		} 
		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			// Version 1 layout after the Item base record: activator, burn-out time, then the
			// ignition flag.
			writer.Write( (int) 1 ); // version 
			writer.Write( m_activator );
			writer.Write( m_BurnOutTime );
			writer.Write( Ignited );
		} 
		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
			int version = reader.ReadInt(); 
			if ( version >= 1 )
			{
				m_activator = reader.ReadMobile();
				m_BurnOutTime = reader.ReadDateTime();
				Ignited = reader.ReadBool();
				if ( Ignited )
				{
					timer = new BurnTimer( this );
					timer.Start();
				}
			}
			Delete();
		} 
		
		public class BurnTimer : Timer
		{
			public BurningOil m_Owner;
			/// <summary>
			/// Ticks after 3 seconds and then every second until the burn-out time passes.
			/// </summary>
			public BurnTimer( BurningOil owner ) : base( TimeSpan.FromSeconds( 3.0 ), TimeSpan.FromSeconds( 1.0 ) ) 
			{ 
				m_Owner = owner;
				Priority = TimerPriority.OneSecond;
			} 
			protected override void OnTick() 
			{ 
				// Mobiles within one tile are gathered first, so the damage calls run after the
				// range enumeration has finished.
				ArrayList list = new ArrayList();
				foreach( Mobile m in m_Owner.GetMobilesInRange( 1 ) )
					list.Add( m );
				for (int i = 0; i < list.Count; ++i)
	                m_Owner.DoDamage((Mobile)list[i]);
				// Same spread rule as the scenery timer: a one-in-four chance per tick, then
				// chained 30%, 10% and 2% rolls per nearby item, with the oil's Activator passed
				// on.
				if( 0.25 > Utility.RandomDouble() )
				{
					list = new ArrayList();
					foreach( Item i in m_Owner.GetItemsInRange( 1 ) )
					{
						if( i.InRange( m_Owner, 0 ) && 0.30 > Utility.RandomDouble() )
							list.Add( i );
						else if( i.InRange( m_Owner, 1 ) && 0.10 > Utility.RandomDouble() )
							list.Add( i );
						else if( i.InRange( m_Owner, 2 ) && 0.02 > Utility.RandomDouble() )
							list.Add( i );
					}
					for (int i = 0; i < list.Count; ++i)
					{
		   	          	if( list[i] is Item )
			       			((Item)list[i]).Trigger( m_Owner.Activator, m_Owner, TriggerType.Imbibed );
					}
				}
				// Once the burn-out time passes, StopBurn stops this timer and deletes the oil.
				if( !m_Owner.IsBurning )
					m_Owner.StopBurn();
			}	
		}
    }
}
