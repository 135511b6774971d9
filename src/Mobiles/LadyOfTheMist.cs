/*
 * A mist creature that answers attacks by jumping onto the attacker and drains victims with its
 * own melee hits. Spell damage, and melee from beyond one tile, each give a 50% chance of moving
 * it to the attacker's location. Its hits either start a life drain or sometimes take 20 stamina.
 * A drain is an InternalTimer kept per victim in a static table; every 0.5 s for 12 ticks it deals
 * 2 physical damage through AOS.Damage and heals the lady by the amount dealt. BeginLifeDrain,
 * DrainLife and EndLifeDrain share that table, and BeginLifeDrain replaces any drain already
 * running on the victim.
 */
using System;
using System.Collections;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName( "a misty corpse" )]
    public class LadyOfTheMist : BaseCreature
    {
        [Constructable]
        public LadyOfTheMist()
            : base(AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4)
        {
            Name = "a lady of the mists";
            Body = 252;
            Hue = 1150;
            BaseSoundID = 0x482;

            SetStr(160, 200);
            SetDex(126, 183);
            SetInt(110, 143);

            SetHits(258, 282);

            SetDamage(16, 21);

            SetDamageType( ResistanceType.Physical, 0 );
            SetDamageType( ResistanceType.Energy, 50 );
            SetDamageType( ResistanceType.Cold, 50 );

            SetResistance(ResistanceType.Physical, 40, 50);
            SetResistance(ResistanceType.Fire, 5, 10);
            SetResistance(ResistanceType.Cold, 50, 100);
            SetResistance(ResistanceType.Poison, 5, 10);
            SetResistance(ResistanceType.Energy, 50, 100);

            SetSkill(SkillName.Tactics, 65.3, 69.1);
            SetSkill(SkillName.Wrestling, 110.0, 120.0);


            Fame = 6000;
            Karma = -6000;

            VirtualArmor = 28;
        }
        public override void GenerateLoot()
        {
            AddLoot( LootPack.Rich, 6 );
        }

        public override void OnDamagedBySpell(Mobile attacker)
        {
            // Half the time, when the attacker is in line of sight, the lady moves onto the
            // attacker's location.
            if (0.5 > Utility.RandomDouble() && InLOS(attacker) && attacker != null)
            {
                Location = attacker.Location;
                FixedParticles(0x376A, 9, 32, 5039, EffectLayer.Waist);
                attacker.PlaySound( 510 );
            }
        }

        public override void OnGotMeleeAttack(Mobile attacker)
        {
            // Applies only to attackers who are not within 1 tile, so it closes the distance on
            // ranged attackers and ignores adjacent ones.
            if (0.5 > Utility.RandomDouble() && !attacker.InRange(this, 1) && InLOS(attacker) && attacker.Alive && attacker != null)
            {
                Location = attacker.Location;
                FixedParticles(0x376A, 9, 32, 5039, EffectLayer.Waist);
                attacker.PlaySound( 510 );
            }

        }

        public override void OnGaveMeleeAttack(Mobile defender)
        {
            base.OnGaveMeleeAttack(defender);
            // The first roll (50%) starts a drain unless one is already running on the defender,
            // in which case nothing happens on this hit. Otherwise a 60% roll takes 20 stamina, so
            // about 30% of all hits drain stamina.
            if (0.5 > Utility.RandomDouble())
            {
                if (IsBeingDrained(defender) == false)
                {
                    defender.SendMessage("The lady's withering touch drains your life");
                    defender.FixedParticles(0x373A, 1, 15, 0x26B9, 552, 7, EffectLayer.Head);
                    defender.PlaySound(0x1F8);
                    BeginLifeDrain(defender, this);
                }
            }
            else if (0.6 > Utility.RandomDouble())
            {
                defender.SendMessage("You are being drained of your stamina");
                defender.Stam -= 20;
            }
        }
        /// <summary>
        /// Maps each victim to its running drain timer. It is static, so all ladies share it, and
        /// an entry means a drain is active.
        /// </summary>
        private static Hashtable m_Table = new Hashtable();


        public static bool IsBeingDrained(Mobile m)
        {
            return m_Table.Contains(m);
        }

        public static void BeginLifeDrain(Mobile m, Mobile from)
        {
            // Any drain already running on the victim is stopped and replaced, so only one timer
            // per victim stays in the table.
            Timer timer = (Timer)m_Table[m];

            if (timer != null)
            {
                timer.Stop();
            }

            timer = new InternalTimer(from, m);
            m_Table[m] = timer;

            timer.Start();
        }

        public static void DrainLife(Mobile m, Mobile from)
        {
            if (m == null || from == null)
            {
                return;
            }

            if (m.Alive)
            {
                // 2 points of 100% physical damage. AOS.Damage returns the amount actually dealt,
                // which is what heals the caster: if resistances cut it to 1, the lady gains 1.
                int damage = AOS.Damage(m, from, 2, 100, 0, 0, 0, 0);
                from.Hits += damage;
            }

            else
            {
                // A dead victim ends the drain early and is removed from the table.
                EndLifeDrain(m);
                return;
            }
        }

        public static void EndLifeDrain(Mobile m)
        {
            if (m == null)
            {
                return;
            }

            Timer timer = (Timer)m_Table[m];

            if (timer != null)
            {
                timer.Stop();
            }

            if (m_Table.Contains(m))
            {
                m_Table.Remove(m);
            }
            // Sent whenever a drain ends, whether from death or after the last tick.
            m.SendMessage("You are no longer being drained");

        }

        public override bool BleedImmune { get { return true; } }
        public override Poison PoisonImmune { get { return Poison.Lethal; } }
        public override bool Unprovokable { get { return true; } }
        public override bool CantbeSupreme { get { return true; } } //Exclude this creature from being added to SuperBoss.cs spawning Target list.
        public override bool CantbeParagon { get { return true; } } //Exclude this creature from being added to the Greater Paragon Gold Selection

        public LadyOfTheMist(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// Only the version is written; drains in m_Table are not saved.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }

        private class InternalTimer : Timer
        {
            private Mobile m_From;
            private Mobile m_Mobile;
            /// <summary>
            /// Counts ticks from zero and is used to end the drain at twelve.
            /// </summary>
            private int m_Count;

            /// <summary>
            /// The first tick comes after 0.5 s, then one every 0.5 s.
            /// </summary>
            public InternalTimer(Mobile from, Mobile m)
                : base(TimeSpan.FromSeconds(0.5), TimeSpan.FromSeconds(0.5))
            {
                m_From = from;
                m_Mobile = m;
                Priority = TimerPriority.TwoFiftyMS;
            }

            protected override void OnTick()
            {
                if (m_Mobile == null || m_From == null)
                {
                    Stop();
                    return;
                }
                DrainLife(m_Mobile, m_From);
                // Ends on the twelfth tick: 12 × 0.5 s = 6 s and at most 12 × 2 = 24 damage before
                // resistances.
                if (++m_Count == 12) 
                    EndLifeDrain(m_Mobile);
            }
        }
    }
}
