/*
 * A short-lived, immovable field that, once per second, kills living, unblessed mobiles on its own
 * tile, except Malevolent and BoneHound. It deletes itself once its duration has passed. The timer
 * started in the constructor drives OnTick, which calls Damage for each victim, and OnAfterDelete
 * stops that timer. The field is never kept across a save: it writes nothing and deletes itself
 * when loaded.
 */
using System;
using System.Collections;
using Server.Network;
using Server.Mobiles;

namespace Server.Items
{
    	public class DeathFields : Item
	{
		private TimeSpan m_Duration;
		private int m_MinDamage;
		private int m_MaxDamage;
		private Mobile m_Owner;
		private DateTime m_Created;
		private Timer m_Timer;

		[CommandProperty( AccessLevel.GameMaster )]
		public TimeSpan Duration
		{
			get{ return m_Duration; }
			set{ m_Duration = value; }
		}

		[CommandProperty( AccessLevel.GameMaster )]
		public Mobile Owner
		{
			get{ return m_Owner; }
			set{ m_Owner = value; }
		}

		[Constructable]
		public DeathFields() : this( null, TimeSpan.FromSeconds( 5.0 ) )
		{
		}

		public override string DefaultName
		{
			get{ return "field of death"; }
		}

		[Constructable]
		public DeathFields( Mobile powner, TimeSpan duration ) : base( 0x398C )
		{
			Hue = 1167;
			Movable = false;
			m_Created = DateTime.Now;
			m_Duration = duration;
			m_Owner = powner;

			// The callback runs once per second.
			m_Timer = Timer.DelayCall( TimeSpan.Zero, TimeSpan.FromSeconds( 1.0 ), new TimerCallback( OnTick ) );
		}

		public override void OnAfterDelete()
		{
			if ( m_Timer != null )
				m_Timer.Stop();
		}

		private void OnTick()
		{
			DateTime now = DateTime.Now;
			// Age is measured against the wall clock, so a 60-second field is removed on the first
			// tick after 60 seconds have passed, not after a count of ticks.
			TimeSpan living = now - m_Created;

			if ( living > m_Duration )
			{
				Delete();
				return;
			}

			// Range 0 limits the scan to the field's own tile. Mobiles are listed first, and the
			// pooled enumerable is freed before any kill runs.
			IPooledEnumerable eable = this.GetObjectsInRange( 0 );
			ArrayList toAffect = new ArrayList();

			foreach ( object o in eable )
			{
				if ( o is Mobile && !( o is Malevolent ) && !( o is BoneHound ) )
					toAffect.Add( o );
			}

			eable.Free();

			for ( int i = 0; i < toAffect.Count; ++i )
			{
				if ( toAffect[i] is Mobile )
				{
					Mobile m = toAffect[i] as Mobile;

					if ( !m.Blessed && m.Alive )
						Damage( m );
				}
				else if ( toAffect[i] is Item )
				{
					((Item)toAffect[i]).Trigger( m_Owner, this, TriggerType.Enter );
				}
			}
		}

		public void Damage( Mobile m )
		{
			if( m == null )
				return;

			// Only players roll the scroll check; any other mobile dies outright.
			if( m.Player && m.Alive && m != null )
			{
				Item item = m.Backpack.FindItemByType( typeof(MalevolentHintScroll) );

				// The roll repeats every tick, so a player standing on the field for two ticks
				// survives both only 25% of the time.
				if( item != null && 0.5 >= Utility.RandomDouble() )
				{
					m.SendMessage("Your scroll has protected you from instant death!");
				return;
				}
				else
				{
					m.SendMessage("Your life escapes you as you step in the field of death");
					m.Kill();
					return;
				}
			}
			else
			{
				m.SendMessage("Your life escapes you as you step in the field of death");
				m.Kill();
				return;
			}
		}
		

		public DeathFields( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{

		}

		public override void Deserialize( GenericReader reader )
		{
			Delete();
		}
	}
}
