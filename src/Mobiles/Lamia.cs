/*
 * Defines a magic-using creature that can put targets to sleep or turn them into frogs during
 * combat. The think loop, the melee and spell hooks each roll chances and call BeginSleep or
 * FrogForm. Sleep freezes the target and runs a one-second timer that ends after five ticks or
 * when the target dies. Frog form changes the target's body, strips carried weapons, and cancels
 * every positive resistance with mods that are removed after 30 seconds. Two static tables, keyed
 * by the affected mobile, track the active sleep and frog timers for every lamia.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Server;
using Server.Mobiles;
using Server.Items;
using Server.Network;
using Server.Targeting;
using Server.Spells;
using Server.Spells.Fifth;
using Server.Spells.Seventh;
using Server.Spells.Spellweaving;
using Server.Spells.Ninjitsu;
using Server.Spells.Necromancy;

namespace Server.Mobiles
{
    [CorpseName("a lamia corpse")]
    public class Lamia : BaseCreature
    {
        /// <summary>
        /// Maps each frogged mobile to its ExpireTimer, so an entry here means its resistance mods
        /// are still applied.
        /// </summary>
        private static Hashtable FrogTable = new Hashtable();
        /// <summary>
        /// Maps each sleeping mobile to its InternalTimer, and IsSleeping is just a membership test
        /// on this table.
        /// </summary>
        private static Hashtable SleepTable = new Hashtable();

        [Constructable]
        public Lamia()
            : base(AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4)
        {
            Name = "a lamia";
            Body = 85;      
            Hue = 286;
            BaseSoundID = 639;

            SetStr(281, 305);
            SetDex(191, 215);
            SetInt(226, 250);

            SetHits(569, 583);
            SetStam(36, 45);

            SetDamage(15, 20);

            SetDamageType(ResistanceType.Physical, 100);

            SetResistance(ResistanceType.Physical, 60, 65);
            SetResistance(ResistanceType.Fire, 60, 70);
            SetResistance(ResistanceType.Cold, 30, 40);
            SetResistance(ResistanceType.Poison, 50, 60);
            SetResistance(ResistanceType.Energy, 25, 35);

            SetSkill(SkillName.EvalInt, 70.0, 90.0);
            SetSkill(SkillName.Magery, 70.0, 90.0);
            SetSkill(SkillName.MagicResist, 65.0, 87.5);
            SetSkill(SkillName.Tactics, 60.0, 77.5);
            SetSkill(SkillName.Wrestling, 120.0);

            Fame = 14500;
            Karma = -14500;

            VirtualArmor = 44;

            PackReg(5, 15);
            PackNecroReg(5, 15);
        }

        public override void OnDeath(Container c)
        {
            int Famount;
            if (Utility.Random(10) == 0)
            {
                Item key;

                Famount = Utility.Random(1);
                key = new MinionKey();

                c.DropItem(key);
            }
            base.OnDeath(c);
        }

        public override void GenerateLoot()
        {
            AddLoot(LootPack.Meager, 2);
            AddLoot(LootPack.FilthyRich, 2);
            AddLoot(LootPack.MedScrolls, 4);
        }

        public override int Meat { get { return 1; } }
        public override bool CantbeSupreme { get { return true; } }
        public override bool IsMLCreature { get { return true; } }

        public override void OnThink()
        {
            // Both rolls must pass, so frog form fires on about 0.05 × 0.03 = 0.0015 of think
            // calls that have a combatant.
            if (Combatant != null && 0.05 >= Utility.RandomDouble() && 0.03 >= Utility.RandomDouble())
            {
                Mobile trg = Combatant;

                // Polymorph
                FrogForm(trg);
            }

                else if (Combatant != null && 0.05 >= Utility.RandomDouble() && 0.03 >= Utility.RandomDouble())
            {
                // This branch makes its own pair of rolls, so sleep is tried only when the frog
                // rolls fail, again at about 0.0015 per call.
                Mobile m_Mobile = Combatant;

                // The check skips targets that are already asleep, so their running timer is not
                // restarted.
                if (!IsSleeping(m_Mobile) && InLOS(m_Mobile))
                {
                    m_Mobile.SendMessage("The lamia puts you to sleep");
                    Effects.SendLocationParticles(
                    EffectItem.Create(m_Mobile.Location, m_Mobile.Map, EffectItem.DefaultDuration),
                    0x3728, 1, 14, 0x7E3A, 7, 9915, 0);
                    m_Mobile.PlaySound(0x1F8);
                    BeginSleep(m_Mobile, this);
                }
            }

            base.OnThink();
        }

        public void Polymorph(Mobile m)
        {
            // Clears the combatant of any creature within 100 tiles that is controlled, summoned
            // or on another team, and of any player in line of sight.
            foreach (Mobile mob in GetMobilesInRange(100))
            {
                if (mob is BaseCreature)
                {
                    if (((BaseCreature)mob).Controlled || ((BaseCreature)mob).Summoned || ((BaseCreature)mob).Team != Team)
                    {
                        mob.Combatant = null;
                        continue;
                    }
                }

                if (mob.Player && InLOS(mob))
                {
                    mob.Combatant = null;
                }
            }

            // Dismounting comes first; if the mobile still counts as mounted afterward, no
            // transformation is applied.
            if (m.Mount != null)
            {
                m.Mount.Rider = null;
            }

            if (m.Mounted)
            {
                return;
            }

            // BeginAction takes the polymorph lock and fails if it is already held. In that case
            // the body is left unchanged and no expiry timer starts.
            if (m.BeginAction(typeof(PolymorphSpell)))
            {
                // Movable weapons in either hand go to the backpack, while immovable ones stay
                // equipped.
                Item hand = m.FindItemOnLayer(Layer.OneHanded);

                if (hand != null && hand.Movable)
                {
                    m.AddToBackpack(hand);
                }

                hand = m.FindItemOnLayer(Layer.TwoHanded);

                if (hand != null && hand.Movable)
                {
                    m.AddToBackpack(hand);
                }

                // FrogForm tests for BodyMod 81 to tell this transformation apart from other
                // polymorphs.
                m.BodyMod = 81;
                m.HueMod = 0x174;

                new ExpirePolymorphTimer(m).Start();
            }
        }

        public static bool IsSleeping(Mobile m)
        {
            return (SleepTable.Contains(m));
        }

        public static void BeginSleep(Mobile m, Mobile from)
        {
            // The target is frozen for the whole sleep, and only EndSleep unfreezes it.
            m.Frozen = true;

            Timer t = (Timer)SleepTable[m];

            // Any earlier timer for the same mobile is stopped, so a repeat call restarts the
            // five-tick count instead of running two timers.
            if (t != null)
            {
                t.Stop();
            }

            t = new InternalTimer(from, m);

            SleepTable[m] = t;

            t.Start();
        }

        public static void LifeCheck(Mobile m, Mobile from)
        {
            // Sleep ends early when the sleeper dies, so a dead mobile is not left frozen in the
            // table.
            if (!m.Alive)
            {
                EndSleep(m);
            }
        }

        public static void EndSleep(Mobile m)
        {
            Timer t = (Timer)SleepTable[m];

            if (t != null)
            {
                t.Stop();
            }

            // The table entry is removed here, and IsSleeping turns false for this mobile from
            // then on.
            SleepTable.Remove(m);

            m.Frozen = false;
            m.SendMessage("You wake up");
        }

        public override void OnGaveMeleeAttack(Mobile defender)
        {
            base.OnGaveMeleeAttack(defender);

            // Each branch rolls again. Frog form fires on 30% of hits, and sleep on 20% of the
            // other 70%, which is 14%.
            if (0.3 > Utility.RandomDouble())
            {
                FrogForm(defender);
            }
            else if (0.2 > Utility.RandomDouble())
            {
                if (!IsSleeping(defender) && InLOS(defender))
                {
                    defender.SendMessage("The lamia puts you to sleep");
                    Effects.SendLocationParticles(
                    EffectItem.Create(defender.Location, defender.Map, EffectItem.DefaultDuration),
                    0x3728, 1, 14, 0x7E3A, 7, 9915, 0);
                    defender.PlaySound(0x1F8);
                    BeginSleep(defender, this);
                }
            }
        }

        public override void OnGotMeleeAttack(Mobile attacker)
        {
            base.OnGotMeleeAttack(attacker);

            // There is a 40% sleep chance, but only when the attacker is more than 5 tiles away.
            // The later branches roll again only after the earlier ones fail.
            if (0.4 > Utility.RandomDouble() && !attacker.InRange(this, 5))
            {
                if (!IsSleeping(attacker) && InLOS(attacker))
                {
                    attacker.SendMessage("The lamia puts you to sleep");
                    Effects.SendLocationParticles(
                    EffectItem.Create(attacker.Location, attacker.Map, EffectItem.DefaultDuration),
                    0x3728, 1, 14, 0x7E3A, 7, 9915, 0);
                    attacker.PlaySound(0x1F8);
                    BeginSleep(attacker, this);
                }
            }

            else if (0.4 > Utility.RandomDouble() && !attacker.InRange(this, 4))
            {
                FrogForm(attacker);
            }

            else if (0.1 > Utility.RandomDouble() && !attacker.InRange(this, 1))
            {
                FrogForm(attacker);
            }
            else if (0.1 > Utility.RandomDouble() && !attacker.InRange(this, 1))
            {
                if (!IsSleeping(attacker) && InLOS(attacker))
                {
                    attacker.SendMessage("The lamia puts you to sleep");
                    Effects.SendLocationParticles(
                    EffectItem.Create(attacker.Location, attacker.Map, EffectItem.DefaultDuration),
                    0x3728, 1, 14, 0x7E3A, 7, 9915, 0);
                    attacker.PlaySound(0x1F8);
                    BeginSleep(attacker, this);
                }
            }
        }

        public override void OnDamagedBySpell(Mobile attacker)
        {
            base.OnDamagedBySpell(attacker);

            // Spell damage from beyond 1 tile gives a 10% sleep chance, and otherwise a 20% roll
            // for frog form.
            if (0.1 > Utility.RandomDouble() && !attacker.InRange(this, 1))
            {
                if (!IsSleeping(attacker) && InLOS(attacker))
                {
                    attacker.SendMessage("The lamia puts you to sleep");
                    Effects.SendLocationParticles(
                    EffectItem.Create(attacker.Location, attacker.Map, EffectItem.DefaultDuration),
                    0x3728, 1, 14, 0x7E3A, 7, 9915, 0);
                    attacker.PlaySound(0x1F8);
                    BeginSleep(attacker, this);
                }
            }

            else if (0.2 > Utility.RandomDouble() && !attacker.InRange(this, 1))
            {
                FrogForm(attacker);
            }
        }

        public override bool Unprovokable { get { return true; } }
        public override bool Uncalmable { get { return true; } }

        public void FrogForm(Mobile defender)
        {

            // A non-null entry means this mobile is already a frog with its resistance mods
            // applied.
            ExpireTimer t = (ExpireTimer)FrogTable[defender];

            if (t != null)
            {
                // A second frog attempt on an already frogged mobile ends the effect early.
                // DoExpire removes the mods and the table entry, and nothing new is applied.
                t.DoExpire();
                return;
            }

            if ((t == null) && InLOS(defender))
            {
                // If the polymorph lock is held by a body other than the frog body, that polymorph
                // is undone and the lock is released. Worn armor and clothing are then checked
                // again against the restored body.
                if (!defender.CanBeginAction(typeof(PolymorphSpell)) && defender.BodyMod != 81)
                {
                    defender.BodyMod = 0;
                    defender.HueMod = -1;
                    defender.EndAction(typeof(PolymorphSpell));
                    BaseArmor.ValidateMobile(defender);
                    BaseClothing.ValidateMobile(defender);
                }

                // Active transformation, animal form and arcane form contexts are removed so that
                // they do not stay in place alongside the frog body.
                if (TransformationSpell.UnderTransformation(defender))
                {
                    TransformationSpell.RemoveContext(defender, true);
                }

                if (AnimalForm.UnderTransformation(defender))
                {
                    AnimalForm.RemoveContext(defender, true);
                }

                if (ArcaneForm.UnderTransformation(defender))
                {
                    ArcaneForm.RemoveContext(defender, true);
                }

                // Bodies 183 and 184 get the resistance effect and message, and because a body mod
                // is set, the next check returns without frogging them.
                if ((defender.BodyMod == 183 || defender.BodyMod == 184))
                {
                    Effects.SendLocationParticles(
                    EffectItem.Create(defender.Location, defender.Map, EffectItem.DefaultDuration),
                    0x3728, 1, 14, 0x1C, 7, 9915, 0);
                    Effects.PlaySound(defender.Location, defender.Map, 0x229);
                    defender.SendMessage("The tribal paint seems to make you resistant to the attack");
                }

                // The method stops here if the polymorph or incognito lock is held or any body mod
                // remains. In those cases the target stays unchanged and no timer is stored.
                if (!defender.CanBeginAction(typeof(PolymorphSpell)) || !defender.CanBeginAction(typeof(IncognitoSpell)) || defender.IsBodyMod)
                {
                    return;
                }
                else if ((defender.BodyMod != 183 || defender.BodyMod != 184))
                {
                    Effects.SendLocationParticles(
                    EffectItem.Create(defender.Location, defender.Map, EffectItem.DefaultDuration),
                    0x3728, 1, 14, 0x1C, 7, 9915, 0);
                    Effects.PlaySound(defender.Location, defender.Map, 0x229);
                    Polymorph(defender);

                    defender.SendMessage("The lamia turns you into a frog");

                    // Each positive resistance gets a mod of the same size with the opposite sign.
                    // For example, a physical resistance of 45 gives a mod of -45, which cancels
                    // it.
                    List<ResistanceMod> mods = new List<ResistanceMod>();

                    double val = 0;
                    if (defender.PhysicalResistance > 0)
                    {
                        val = -defender.PhysicalResistance;
                        mods.Add(new ResistanceMod(ResistanceType.Physical, (int)val));
                    }

                    if (defender.FireResistance > 0)
                    {
                        val = -defender.FireResistance;
                        mods.Add(new ResistanceMod(ResistanceType.Fire, (int)val));
                    }

                    if (defender.ColdResistance > 0)
                    {
                        val = -defender.ColdResistance;
                        mods.Add(new ResistanceMod(ResistanceType.Cold, (int)val));
                    }

                    if (defender.PoisonResistance > 0)
                    {
                        val = -defender.PoisonResistance;
                        mods.Add(new ResistanceMod(ResistanceType.Poison, (int)val));
                    }

                    if (defender.EnergyResistance > 0)
                    {
                        val = -defender.EnergyResistance;
                        mods.Add(new ResistanceMod(ResistanceType.Energy, (int)val));
                    }

                    for (int i = 0; i < mods.Count; ++i)
                    {
                        defender.AddResistanceMod(mods[i]);
                    }

                    // The mods last 30 seconds, the same span as the polymorph expiry timer,
                    // though each timer runs on its own.
                    t = new ExpireTimer(defender, mods, TimeSpan.FromSeconds(30));
                    t.Start();

                    // The timer is stored only after the mods are applied, so a table entry always
                    // has mods for DoExpire to remove.
                    FrogTable[defender] = t;
                }
            }
        }

        public Lamia(Serial serial)
    : base(serial)
        {
        }

        /// <summary>
        /// The version int follows the base data, and Deserialize reads it back in the same order.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }

        /// <summary>
        /// Restores the frog body 30 seconds after Polymorph, checking once per second at most.
        /// </summary>
        private class ExpirePolymorphTimer : Timer
        {
            private Mobile m_Owner;

            public ExpirePolymorphTimer(Mobile owner)
                : base(TimeSpan.FromSeconds(30.0))
            {
                m_Owner = owner;
                Priority = TimerPriority.OneSecond;
            }

            protected override void OnTick()
            {
                // The body and hue are reset only while the polymorph lock is still held. If
                // something else already released it, nothing is reset.
                if (!(m_Owner.CanBeginAction(typeof(PolymorphSpell))))
                {
                    m_Owner.BodyMod = 0;
                    m_Owner.HueMod = -1;
                    m_Owner.EndAction(typeof(PolymorphSpell));
                }
            }
        }

        /// <summary>
        /// Holds the resistance mods applied by FrogForm and removes them when it fires or when
        /// DoExpire is called directly.
        /// </summary>
        private class ExpireTimer : Timer
        {
            private Mobile m_Mobile;
            private List<ResistanceMod> m_Mods;

            public ExpireTimer(Mobile m, List<ResistanceMod> mods, TimeSpan delay)
            : base(delay)
            {
                m_Mobile = m;
                m_Mods = mods;

                Priority = TimerPriority.TwoFiftyMS;
            }

            /// <summary>
            /// Both the timer tick and a repeated FrogForm call this, so the mods and the table
            /// entry are cleared on either path.
            /// </summary>
            public void DoExpire()
            {
                for (int i = 0; i < m_Mods.Count; ++i)
                {
                    m_Mobile.RemoveResistanceMod(m_Mods[i]);
                }

                Stop();
                // Removing the entry lets a later FrogForm call apply a new frog effect to this
                // mobile.
                FrogTable.Remove(m_Mobile);
            }

            protected override void OnTick()
            {
                DoExpire();
            }
        }

        /// <summary>
        /// Drives one sleep. It ticks every second, makes the sleeper say "Zzz", and ends the sleep
        /// on the fifth tick.
        /// </summary>
        private class InternalTimer : Timer
        {
            private Mobile m_From;
            private Mobile m_Mobile;
            private int m_Count;

            /// <summary>
            /// The first delay and the interval are both one second, so the sleep lasts about five
            /// seconds.
            /// </summary>
            public InternalTimer(Mobile from, Mobile m)
                : base(TimeSpan.FromSeconds(1.0), TimeSpan.FromSeconds(1.0))
            {
                m_From = from;
                m_Mobile = m;
                Priority = TimerPriority.TwoFiftyMS;
            }

            protected override void OnTick()
            {
                // The life check runs first, so a sleeper who died since the last tick is woken
                // through EndSleep.
                LifeCheck(m_Mobile, m_From);
                string[] Sleepy = { "Zzz" };
                m_Mobile.Say(true, String.Format(Sleepy[Utility.Random(Sleepy.Length)], m_Mobile.Name));

                // The count starts at 0 and reaches 5 on the fifth tick, when EndSleep stops this
                // timer and unfreezes the mobile.
                if (++m_Count == 5)
                {
                    EndSleep(m_Mobile);
                }
            }
        }
    }
}
