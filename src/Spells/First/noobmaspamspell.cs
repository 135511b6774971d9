/*
 * Targets one mobile and starts a timer that fires a magic-arrow effect and damage every tenth of
 * a second. The timer runs until 100 ticks have passed or the target dies. The scroll is deleted
 * once the timer starts, and the spell sequence finishes right away while the timer keeps running
 * on its own.
 */
using System;
using Server.Targeting;
using Server.Network;
using Server.Mobiles;

namespace Server.Spells.First
{
	public class noobmaspamspell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo(
				"Noob Magic Arrow Spam", "Kaz Vas Pwn",
				SpellCircle.First,
				212,
				9041,
				Reagent.SulfurousAsh
			);

		private Item thescroll;
		public noobmaspamspell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info )
		{
			thescroll = scroll;
		}

		public override bool DelayedDamage{ get{ return true; } }

		public override void OnCast()
		{
			Caster.Target = new InternalTarget( this );
		}

        public override TimeSpan GetCastDelay()
        {
            return TimeSpan.FromSeconds(7.0);
        }

		public void Target( Mobile m )
		{
			if ( !Caster.CanSee( m ) )
			{
				Caster.SendLocalizedMessage( 500237 ); // Target can not be seen.
			}

            else if ( CheckHSequence( m ) )
			{
				Mobile from = Caster;

				SpellHelper.Turn( from, m );
				
				Timer InternalTimer = new InternalTimer(Caster, m, this);
				
				InternalTimer.Start();
                
				if (thescroll != null)
                {
                	thescroll.Delete();
				}
			}

			FinishSequence();
		}

		private class InternalTimer : Timer
		{
			private Mobile Caster, m;
			private int m_Count;
			private Spell thespell;

			/// <summary>
			/// The zero initial delay makes the first tick fire immediately, and later ticks follow
			/// every 0.1 seconds.
			/// </summary>
			public InternalTimer(Mobile pCaster, Mobile pm, Spell pthespell) : base(TimeSpan.FromSeconds(0.0), TimeSpan.FromSeconds(0.1))
			{
				Caster = pCaster;
				m = pm;
				Priority = TimerPriority.FiftyMS;
				thespell = pthespell;
			}

			protected override void OnTick()
			{	
				double damage = Utility.Random(1, 3);

				// Damage grows with the tick count, and the first tick, at count zero, deals
				// nothing. On tick 10, a roll of 2 gives 20 damage.
				damage *= m_Count;
				
				Caster.MovingParticles( m, 0x36E4, 5, 0, false, true, 3006, 4006, 0 );
				Caster.PlaySound( 0x1E5 );
				SpellHelper.Damage( thespell, m, damage, 0, 100, 0, 0, 0, 0 ); 
				
				// When the target gets more than 15 tiles away, the caster is moved onto its
				// location and map so the barrage continues.
				if (!Caster.InRange(m.Location, 15))
				{
					Caster.Location = m.Location;
					Caster.Map = m.Map;
				}
				
				// The count is incremented before the comparison, so the timer stops after the
				// hundredth tick, roughly ten seconds in.
				if ((m_Count = m_Count + 1) == 100 || !m.Alive)
				{
					Stop();
				}
			}
		}
		
		private class InternalTarget : Target
		{
			private noobmaspamspell m_Owner;

			public InternalTarget( noobmaspamspell owner ) : base( 12, false, TargetFlags.Harmful )
			{
				m_Owner = owner;
			}

			protected override void OnTarget( Mobile from, object o )
			{
				if ( o is Mobile )
				{
				m_Owner.Target( (Mobile)o );
				}
			}

			protected override void OnTargetFinish( Mobile from )
			{
				m_Owner.FinishSequence();
			}
		}
	}
}
