/*
 * Stationary fire item that, once a second from creation, damages mobiles on its own tile and
 * triggers items there, then deletes itself after its lifetime. Damage is pure fire, rolled
 * between MinDamage and MaxDamage and credited to Owner. With an owner, the owner's ShouldHarm
 * decides who is hit and the hit is recorded as the owner's harmful act; without one,
 * HarmItem.ShouldHarm decides. It is never kept across a save: nothing is written and loading
 * deletes it.
 */
using System;
using System.Collections;
using Server;
using Server.Multis;
using Server.Mobiles;
using Server.Regions;
using Server.Targets;

namespace Server.Items
{
	public class tempfirecollumn : Item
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

		[CommandProperty( AccessLevel.GameMaster )]
		public int MinDamage
		{
			get{ return m_MinDamage; }
			set
			{
				if ( value < 1 )
				value = 1;

				m_MinDamage = value;
			}
		}

		[CommandProperty( AccessLevel.GameMaster )]
		public int MaxDamage
		{
			get{ return m_MaxDamage; }
			set
			{
				if ( value < 1 )
				value = 1;

				// The constructor assigns the damage fields directly, so these clamps only apply
				// when the properties are set later.
				if ( value < MinDamage )
				value = MinDamage;

				m_MaxDamage = value;
			}
		}

		[Constructable]
		public tempfirecollumn() : this(null, TimeSpan.FromSeconds(10), 5, 15)
		{
		}
		
		public override string DefaultName
		{
			get { return "fire"; }
		}

		[Constructable]
		public tempfirecollumn( Mobile powner, TimeSpan duration, int minDamage, int maxDamage ) : base( 0x3709)
		{
			Movable = false;
			m_MinDamage = minDamage;
			m_MaxDamage = maxDamage;
		       	
			m_Created = DateTime.Now;
			m_Duration = duration;
			m_Owner = powner;
			
			// First tick fires immediately, then every second; the handle is kept so OnAfterDelete
			// can stop it.
			m_Timer = Timer.DelayCall( TimeSpan.Zero, TimeSpan.FromSeconds( 1.0 ), new TimerCallback( OnTick ));
		}

		public override void OnAfterDelete()
		{
			if (m_Timer != null)
				m_Timer.Stop();
		}
		private void OnTick()
		{
			DateTime now = DateTime.Now;
			TimeSpan alive = now - m_Created;

			// Strictly greater: a 10-second column keeps ticking until a tick finds more than 10
			// seconds elapsed.
			if (alive > m_Duration)
			{
				Delete();
				return;
			}
			
			// Targets are copied out before acting, so damage and triggers run after the range
			// enumeration is finished.
			ArrayList targets = new ArrayList();
			

			foreach (object o in GetObjectsInRange(0))
				if (o is Mobile || o is Item)
					targets.Add(o);

			for (int i = 0; i < targets.Count; ++i)
			{
		

				if (targets[i] is Mobile)
				{
					Mobile m = targets[i] as Mobile;
					
					if (m_Owner != null && m_Owner.ShouldHarm(m))
					{
						m_Owner.DoHarmful( m );
						Damage(m);
					}
					else if (m_Owner == null && HarmItem.ShouldHarm(m))
						Damage(m);
				}
				else if (targets[i] is Item)
				{
					((Item)targets[i]).Trigger(m_Owner, this, TriggerType.Enter);
				}
			}
		}

		public void Damage( Mobile m )
		{
			if (m == null) return;

			AOS.Damage(m, m_Owner, Utility.RandomMinMax( MinDamage, MaxDamage ), 0, 100, 0, 0, 0);
		}

		public tempfirecollumn( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
		}

		public override void Deserialize( GenericReader reader )
		{
		// Serialize writes nothing, so the loaded item is simply removed.
		Delete();
		}
	}
}
