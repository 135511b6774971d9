/*
 * Defines a Bushido spell that needs a melee weapon in hand, then asks the caster for a mobile
 * target and hits it with damage scaled from Bushido skill. CheckCast gates the cast through
 * GetHandContent. OnCast opens an InternalTarget, whose choice flows into Target. Target applies
 * the hit and closes the spell sequence.
 */
using System;
using Server;
using Server.Targeting;
using Server.Network;
using Server.Items;
using Server.Misc;

namespace Server.Spells.Bushido
{
    public class DragonBall : SamuraiSpell
    {
        private static SpellInfo m_Info = new SpellInfo("Dragon Ball", null, SpellCircle.Third, 203, 9041);

		public override double RequiredSkill { get { return 65.0; } }
		public override int RequiredMana{ get{ return 20; } }
        
        public DragonBall(Mobile caster, Item scroll) : base(caster, scroll, m_Info)
        {
        }

        public override bool CheckCast()
        {
			if (Caster == null)
				return false;
			
			// Codes 1 (two-handed non-ranged weapon) and 2 (one-handed weapon) allow the cast.
			// Code 0 (empty hands) and code 3 (a shield on the two-handed layer) fall through to
			// the refusal message.
			bool handcontent = (GetHandContent(Caster) == 1 || GetHandContent(Caster) == 2);

			if (handcontent)
				return base.CheckCast();

			Caster.SendLocalizedMessage(1063097);

			return false;
        }

		/// <summary>
		/// The checks run in order. A two-handed ranged weapon fails the first test and is not a
		/// shield, so it can only return 2 if a weapon also sits on the one-handed layer; otherwise
		/// the result is 0.
		/// </summary>
		public static int GetHandContent( Mobile from )
		{
			if( from.FindItemOnLayer( Layer.TwoHanded ) as BaseWeapon != null && !( from.Weapon is BaseRanged ) )
				return 1;
			else
				if( from.FindItemOnLayer( Layer.TwoHanded ) as BaseShield != null )
					return 3;
				else
					if( from.FindItemOnLayer( Layer.OneHanded ) as BaseWeapon != null )
						return 2;

			return 0;
		}
		
		public override void OnCast()
		{
			Caster.Target = new InternalTarget( this );
            Caster.FixedParticles( 0x37C4, 1, 8, 9502, 1158, 0x4, EffectLayer.Head );
            Caster.PlaySound( 0x456 );

			Caster.SendMessage("You channel energy into your weapon, creating a dragon ball");
		}

		public override void OnBeginCast()
		{
			base.OnBeginCast();
            Caster.FixedEffect( 0x37C4, 10, 7, 4, 3 );  
		}
		
        public override bool DelayedDamage
        {
            get
            {
                return true;
            }
        }

        public void Target(Mobile m)
        {
			if(!Caster.CanSee(m))
			{
				Caster.SendLocalizedMessage(500237);
			}
			else if (CheckHSequence(m))
            {
                Mobile from = Caster;
                SpellHelper.Turn(from, m);
                // CheckReflect may swap from and m by reference, so the effects and damage below
                // use these locals rather than Caster and the original target.
                SpellHelper.CheckReflect((int)Circle, ref from, ref m);
					
				// Both arguments come from Bushido skill cast to int, so 100 skill passes 33 and
				// 25 to Utility.Random.
				double damage = Utility.Random((int)(Caster.Skills[SkillName.Bushido].Value / 3), (int)(Caster.Skills[SkillName.Bushido].Value / 4));

				damage *= GetDamageScalar(m);
				from.MovingParticles( m, 0x36D4, 8, 0, false, false, 20, 0, 8051, 1, 0, EffectLayer.Head, 0x100 );
				from.PlaySound( 0x20A );
				SpellHelper.Damage(this, m, damage, 0, 0, 0, 0, 100, 0);
            }

			// This runs whether or not the target was visible and passed the harmful check, so a
			// failed target still ends the sequence.
			FinishSequence();
		}
		
		private class InternalTarget : Target
		{
			private DragonBall m_Owner;

			public InternalTarget( DragonBall owner ) : base( 12, false, TargetFlags.Harmful )
			{
				m_Owner = owner;
			}

			protected override void OnTarget( Mobile from, object o )
			{
				if ( o is Mobile )
					m_Owner.Target( (Mobile)o );
			}

			protected override void OnTargetFinish( Mobile from )
			{
				m_Owner.FinishSequence();
			}
		}		
    }
}
