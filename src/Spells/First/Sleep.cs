/*
 * Freezes each harmable mobile within 30 tiles that is in the caster's line of sight, and wakes it
 * after seven one-second ticks or when it dies. A static table maps each sleeper to its timer.
 * BeginSleep, EndSleep and IsSleeping all go through this table, so a mobile has at most one live
 * sleep timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Server.Targeting;
using Server.Network;
using Server.Mobiles;

namespace Server.Spells.First
{
	public class Sleep : Spell
	{
		private static SpellInfo m_Info = new SpellInfo(
				"Sleep", "In Vas Xen Zu",
				SpellCircle.First,
				212,
				9041,
				Reagent.SulfurousAsh
			);

		public Sleep( Mobile caster, Item scroll ) : base( caster, scroll, m_Info )
		{
		}

		public override bool DelayedDamage{ get{ return false; } }

		private class InternalTimer : Timer
		{
			private Mobile m_From, m_Mobile;
			private int m_Count;

			public InternalTimer(Mobile from, Mobile m) : base(TimeSpan.FromSeconds(1.0), TimeSpan.FromSeconds(1.0))
			{
				m_From = from;
				m_Mobile = m;
				Priority = TimerPriority.FiftyMS;
			}

			protected override void OnTick()
			{
				// Ends the sleep early if the mobile has died; the tick still goes on to speak and
				// count afterward.
				LifeCheck(m_Mobile, m_From);
				
				string[] Taunt = new string[] { "Zzz" };
				
				// The format string has no placeholder, so the name argument is ignored and the
				// spoken line is always "Zzz".
				m_Mobile.Say(true, String.Format(Taunt[Utility.Random(Taunt.Length)],m_Mobile.Name));
				
				// The count starts at zero, so the seventh tick wakes the mobile about seven
				// seconds after BeginSleep.
				if ((++m_Count) == 7)
				{
	               EndSleep(m_Mobile);
				}
			}
		}

		public static void BeginSleep(Mobile m, Mobile from)
		{
			m.Frozen = true;
			
			// Stopping any earlier timer before replacing the entry keeps a re-slept mobile from
			// being woken by its old countdown.
			Timer t = (Timer)SleepTable[m];

			if (t != null)
				t.Stop();

			t = new InternalTimer(from, m);

			SleepTable[m] = t;

			t.Start();
		}

		public static void LifeCheck(Mobile m, Mobile from)
		{

    			if (!m.Alive)
    			{
    			    EndSleep(m);
    			}
		}

		public static void EndSleep(Mobile m)
		{
			Timer t = (Timer)SleepTable[m];

			if (t != null)
				t.Stop();

			SleepTable.Remove(m);

			m.Frozen = false;
			
			m.SendMessage("You wake up");
		}

		public static bool IsSleeping(Mobile m)
		{
			return SleepTable.Contains(m);
		}

		private static Hashtable SleepTable = new Hashtable();

		public override void OnCast()
		{
			if (CheckSequence())
			{
	            Map map = Caster.Map;
	            
	            if ( map != null )
	            {
	                ArrayList targets = new ArrayList();
	
	                // The full target list is collected before any harm is applied to the mobiles
	                // in range.
	                foreach ( Mobile m in Caster.GetMobilesInRange( 30 ) )
	                {
	                    if (Caster != m && Caster.InLOS( m ) && SpellHelper.ValidIndirectTarget( Caster, m ) && Caster.CanBeHarmful( m , false))
	                        targets.Add( m );
	                }
	                for ( int i = 0; i < targets.Count; ++i )
	                {
	                    Mobile m = (Mobile)targets[i];
	
	                    Caster.DoHarmful( m );
	
			            // Mobiles that are already asleep are still marked harmful, but they keep
			            // their existing timer instead of restarting it.
			            if (!IsSleeping(m))
			            {
                               if (Caster.InLOS(m))
                               {
    				                m.SendMessage("You feel sleepy");
    				                Effects.SendLocationParticles( Server.Items.EffectItem.Create( m.Location, m.Map, Server.Items.EffectItem.DefaultDuration ), 0x36B0, 1, 14, 32314, 7, 9915, 0 );
                                    m.PlaySound( 0x1F8 );
    				                BeginSleep(m, Caster);
                               }
			            }
	                }
	            }
			}
			FinishSequence();
		}
	}
}
