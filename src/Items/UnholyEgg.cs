/*
 * Creates an immovable egg that deletes itself 5 to 10 seconds after it is created or loaded and
 * leaves an ExpiringTurkeyMinion at its spot, unless the egg was deleted first. The nested
 * SpawnTimer holds the egg and does the hatching. Carve, reached through ICarvable, plays a sound
 * and an effect and gives a 30% chance per attempt to destroy the egg.
 */
using System;
using Server;
using Server.Misc;
using Server.Mobiles;
using Server.Multis;
using Server.Targeting;

namespace Server.Items
{
    public class UnholyEgg : Item, ICarvable
    {
        /// <summary>
        /// The timer is not saved, so Deserialize creates a new one and the full wait starts over
        /// after each load.
        /// </summary>
        private SpawnTimer m_Timer;

        public override string DefaultName
        {
            get { return "unholy egg" ; }
        }

        [Constructable] 
        public UnholyEgg() : base( 0x41BF )
        {			
            Movable = false;
            
		    Hue     = 0x47E;

			m_Timer = new SpawnTimer( this );
		    m_Timer.Start();
		}
		
        public void Carve( Mobile from, Item item )
        {
            Effects.PlaySound( GetWorldLocation(), Map, 0x48F );
            Effects.SendLocationEffect( GetWorldLocation(), Map, 14120, 10, 10, 0, 0 );
		    
            // For example, a roll of 0.25 deletes the egg, while 0.5 only sends a message and
            // leaves the timer running.
            if ( Utility.RandomDouble() < .30 )
		    {
                if ( ItemID == 0x41BF )
                    from.SendMessage( "You destroy the egg." ); 
                else
                    from.SendMessage( "You destroy the egg." );
                    
		        Delete();
		        m_Timer.Stop();
		    }
			else
			{
                if ( ItemID == 0x41BF )
                    from.SendMessage( "You damage the egg." ); 
                else
                    from.SendMessage( "You damage the egg." );
			}
        }

		public UnholyEgg( Serial serial ) : base( serial )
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
			
			m_Timer = new SpawnTimer( this );
			m_Timer.Start();
		}
		
		private class SpawnTimer : Timer
		{
		    private Item m_Item;
		
		    /// <summary>
		    /// The delay is drawn once per timer, between 5 and 10 seconds.
		    /// </summary>
		    public SpawnTimer(Item item) : base( TimeSpan.FromSeconds( Utility.RandomMinMax( 5, 10 ) ) )
		    {
		        Priority = TimerPriority.FiftyMS;
		        
		        m_Item = item;
		    }
		
		    protected override void OnTick()
		    {
		        // If the egg was carved away or deleted in some other way, no minion is spawned.
		        if ( m_Item.Deleted )
		            return;
		            
                Mobile m = new ExpiringTurkeyMinion();
                m.MoveToWorld( m_Item.Location, m_Item.Map );
                
                // The egg is deleted only after the minion has taken its Location and Map.
                m_Item.Delete();
		    }
		}
    }
}
