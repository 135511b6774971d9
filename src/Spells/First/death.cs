/*
 * Asks for a mobile target and runs only if the target can be seen, is not blessed and passes the
 * harmful sequence check. On success it spawns three DeathSpawnSkeleton mobiles at the target's
 * location, changes its body and kills it. The scroll the spell was cast from is deleted only on
 * that success path.
 */
using System;
using Server.Targeting;
using Server.Network;
using Server.Mobiles;

namespace Server.Spells.First
{
	public class death : Spell
	{
		private static SpellInfo m_Info = new SpellInfo(
				"Death Spell", "In Vas Corp",
				SpellCircle.First,
				212,
				9041,
				Reagent.SulfurousAsh
			);

		/// <summary>
		/// Kept so Target can delete the scroll after a kill; it is null when the spell is not cast
		/// from a scroll.
		/// </summary>
		private Item thescroll;
		public death( Mobile caster, Item scroll ) : base( caster, scroll, m_Info )
		{
			thescroll = scroll;
		}

		public override bool DelayedDamage{ get{ return true; } }

		public override void OnCast()
		{
			Caster.Target = new InternalTarget( this );
		}

        /// <summary>
        /// A fixed two-second delay that ignores any skill-based timing.
        /// </summary>
        public override TimeSpan GetCastDelay()
        {
            return TimeSpan.FromSeconds(2.0);
        }

		public void Target( Mobile m )
		{
			
			if ( !Caster.CanSee( m ) )
			{
				Caster.SendLocalizedMessage( 500237 ); // Target can not be seen.
			}
			else if (m.Blessed)
			{
				Caster.SendMessage("You cannot strike down the invulnerable");
			}
			else if ( CheckHSequence( m ) )
			{
				Mobile from = Caster;

				SpellHelper.Turn( from, m );
				
                Mobile m_Mobile = new DeathSpawnSkeleton();
				m_Mobile.MoveToWorld(m.Location, m.Map);
				
				m_Mobile = new DeathSpawnSkeleton();
				m_Mobile.MoveToWorld(m.Location, m.Map);
				
				m_Mobile = new DeathSpawnSkeleton();
				m_Mobile.MoveToWorld(m.Location, m.Map);
				
				m.FixedParticles( 0x3709, 1, 30, 9904, 1108, 6, EffectLayer.RightFoot );
				m.PlaySound( 0x107 );
				m.PlaySound( 0x050 );

				// The body change is applied before the kill, so it is already in place when the
				// mobile dies.
				m.BodyMod = 50;
				
                if (m is BaseCreature)
                {
                    // Creatures that cannot be damaged are deleted outright and leave no corpse to
                    // hue. All others are killed, and their corpse, if one exists, is hued 2400.
                    if (((BaseCreature)m).CanBeDamaged() == false)
                    {
                        m.Delete();
                    }
                    else{
                        m.Kill();
                        if (((BaseCreature)m).Corpse != null)
                            ((BaseCreature)m).Corpse.Hue = 2400;
                    }
                }
				else{
                    m.Kill();
                    if (m.Corpse != null)
                        m.Corpse.Hue = 2400;
                    }
                if (thescroll != null)
                {
                	thescroll.Delete();
				}
			}

			FinishSequence();
		}

		private class InternalTarget : Target
		{
			private death m_Owner;

			public InternalTarget( death owner ) : base( 12, false, TargetFlags.Harmful )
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
