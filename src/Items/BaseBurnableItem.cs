/*
 * Defines scenery items that catch fire when triggered with TriggerType.Imbibed, burn for a while,
 * and then delete themselves. While an item burns it damages mobiles on or next to it every second
 * and may set nearby items alight. OnTrigger hands off to StartBurn, which swaps in a flame
 * graphic, records the burn-out time and the activator, and starts a BurnTimer. That timer ticks
 * until IsBurning turns false and then calls StopBurn. BurnOutTime, Activator and Ignited are
 * saved, so a burn resumes after a load.
 */
using System;
using Server.Network;
using Server.Items;
using Server;
using System.Collections;

namespace Server.Items
{
    public class BaseBurnableItem : Item
    {
    	public DateTime m_BurnOutTime;
    	/// <summary>
    	/// At most one BurnTimer runs per item, because StartBurn stops any earlier timer before it
    	/// creates a new one.
    	/// </summary>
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
            	// The default value of m_BurnOutTime is DateTime.MinValue, so this is false until
            	// StartBurn sets a time in the future, and false again once that time has passed.
            	return BurnOutTime > DateTime.Now;
			}
        }
        
		[Constructable]
		public BaseBurnableItem() : base( 5377 ) 
		{
			// Picks a random scenery graphic and names it to match. Subclass constructors run
			// after this one and replace ItemID and Name.
			ItemID = Utility.RandomList( new int[] { 5377, 5378, 3715, 4014, 4108, 4109, 5368, 5370, 6787, 6788, 7133, 7134, 7135, 7136, 7137, 7138, 7038, 7732, 7733 } );
			switch( ItemID )
			{
				case 5377: Name = "Plough"; break;
				case 5378: Name = "Plough"; break;
				case 3715: Name = "Empty Tub"; break;
				case 4014: Name = "Barrel"; break;
				case 4108: Name = "Sheaf of Hay"; break;
				case 4109: Name = "Sheaf of Hay"; break;
				case 5368: Name = "Rope"; break;
				case 5369: break;
				case 5370: Name = "Rope"; break;
				case 6787: Name = "Ore Cart"; break;
				case 6788: break;
				case 6792: Name = "Ore Cart"; break;
				case 7133: Name = "Log"; break;
				case 7134: Name = "Logs"; break;
				case 7135: Name = "Logs"; break;
				case 7136: Name = "Log"; break;
				case 7137: Name = "Logs"; break;
				case 7138: Name = "Logs"; break;
				case 7038: Name = "Tuscany Pine"; break;
				case 7732: Name = "Scarecrow"; break;
				case 7733: Name = "Scarecrow"; break;
			}
			Movable = false;
		}
        
        public override bool CanBeTriggered { get { return true; } }
        /// <summary>
        /// Only the Imbibed trigger type lights the item, and only while it is not already burning.
        /// Returns true only when a burn was started.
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
				from.SendMessage( "The item erupts in flames!" );
			if( timer != null )
				timer.Stop();
			// Utility.Random(65) yields 0 to 64, so the burn lasts 30 to 94 seconds.
			BurnOutTime = DateTime.Now + TimeSpan.FromSeconds( 30 + Utility.Random( 65 ) );
			Hue = 0;
			// The hue is cleared and one of two flame graphics replaces the original look. The
			// look is not kept, because the item is deleted when the burn ends.
			ItemID = Utility.RandomList( 14732, 14742 );
			Name = "Flaming Debris";
			Movable = false;
			Ignited = true;
			// Recorded so that damage and any fire spread by the timer are credited to whoever lit
			// the item.
			Activator = from;
			timer = new BurnTimer( this );
			timer.Start();
		}
		public void StopBurn()
		{
			if( timer != null )
				timer.Stop();
			// Ending a burn removes the item from the world; there is no unlit state to return to.
			Delete();
		}
		private void DoDamage( Mobile m )
		{	
			m.PlaySound( 0x208 );
			// Pure fire damage of 15 + (1 to 5), which is 16 to 20 per tick.
			AOS.Damage( m, Activator, 15 + ( 1 + Utility.Random( 5 ) ), 0, 100, 0, 0, 0 );
		}
		public BaseBurnableItem( Serial serial ) : base( serial ) 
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
				// Restarts the burn after a load. If the saved burn-out time has already passed,
				// the first tick three seconds later calls StopBurn and deletes the item.
				if ( Ignited )
				{
					timer = new BurnTimer( this );
					timer.Start();
				}
			}
		}
	
		public class BurnTimer : Timer
		{
			public BaseBurnableItem m_Owner;
			/// <summary>
			/// The first tick comes after 3 seconds, then one tick follows every second.
			/// </summary>
			public BurnTimer( BaseBurnableItem owner ) : base( TimeSpan.FromSeconds( 3.0 ), TimeSpan.FromSeconds( 1.0 ) ) 
			{ 
				m_Owner = owner;
				Priority = TimerPriority.OneSecond;
			} 
			protected override void OnTick() 
			{ 
				// Mobiles within one tile are copied into a list first, so the damage calls run
				// after the range enumeration has finished.
				ArrayList list = new ArrayList();
				foreach( Mobile m in m_Owner.GetMobilesInRange( 1 ) )
					list.Add( m );
				for (int i = 0; i < list.Count; ++i)
	                m_Owner.DoDamage((Mobile)list[i]);
				// Fire spread is attempted on about one tick in four.
				if( 0.25 > Utility.RandomDouble() )
				{
					list = new ArrayList();
					foreach( Item i in m_Owner.GetItemsInRange( 1 ) )
					{
						// The rolls chain through else-if. An item on the same tile that misses
						// its 30% roll still gets the 10% and 2% rolls, about 38% overall. An
						// adjacent item gets about 12%.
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
				// Checked after damage and spread, so the final tick still burns before the item
				// is deleted.
				if( !m_Owner.IsBurning )
					m_Owner.StopBurn();
			}	
		}
	}
}
