/*
 * Defines a boss that punishes attackers with sleep, a frog curse, a damage-redirecting charm and
 * a one-time sea snake summon. Sleep freezes a target and stores a one-second repeating timer in
 * the static SleepTable. That timer makes the sleeper snore and ends the sleep after five ticks,
 * or earlier if the sleeper dies. FrogForm stores an ExpireTimer in the static FrogTable, which
 * removes the stripped resistances after 30 seconds. Polymorph changes the body and starts its own
 * 30-second timer to restore it. OnThink, OnDamage and the melee and spell hooks roll the chances
 * that trigger these effects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Server.Items;
using Server.Mobiles;
using Server.Network;
using Server.Regions;
using Server.Spells;
using Server.Spells.Seventh;
using Server.Spells.Necromancy;
using Server.Spells.Ninjitsu;
using Server.Spells.Spellweaving;
using Server.Spells.Fifth;

namespace Server.Mobiles
{
    [CorpseName("a Queen Lamia corpse")]
    public class QueenLamia : BaseCreature
    {
        /// <summary>
        /// Both tables are static, so they are shared by every QueenLamia and keyed by the affected
        /// mobile. FrogTable maps a mobile to its ExpireTimer and SleepTable to its InternalTimer,
        /// so each target holds at most one entry in each table.
        /// </summary>
        private static Hashtable FrogTable = new Hashtable();
        private static Hashtable SleepTable = new Hashtable();
        /// <summary>
        /// Set the first time snakes are summoned and never reset. Serialize does not write it, so
        /// it starts false again after a reload.
        /// </summary>
        private bool SnakesSummoned;

        private ArrayList spawns = new ArrayList();
        [Constructable]
        public QueenLamia()
            : base(AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4)
        {
            Name = "Queen Lamia";
            Body = 87;
            Hue = 88;
            BaseSoundID = 0x284;

            SetStr(281, 305);
            SetDex(291, 315);
            SetInt(150, 200);

            SetMana(200);

            SetHits(1069, 1083);
            SetStam(100, 200);
            SetDamage(20, 25);

            SetDamageType(ResistanceType.Physical, 100);

            SetResistance(ResistanceType.Physical, 60, 65);
            SetResistance(ResistanceType.Fire, 60, 70);
            SetResistance(ResistanceType.Cold, 30, 40);
            SetResistance(ResistanceType.Poison, 50, 60);
            SetResistance(ResistanceType.Energy, 25, 35);

            SetSkill(SkillName.EvalInt, 50.0, 60.0);
            SetSkill(SkillName.Magery, 50.0, 60.0);
            SetSkill(SkillName.Necromancy, 80.0);
            SetSkill(SkillName.SpiritSpeak, 80.0);
            SetSkill(SkillName.Meditation, 50.0, 60.0);
            SetSkill(SkillName.MagicResist, 87.0, 100.0);
            SetSkill(SkillName.Tactics, 77.7, 97.5);
            SetSkill(SkillName.Wrestling, 120.0);

            Fame = 12000;
            Karma = -12000;

            VirtualArmor = 44;

            PackReg(15, 35);
            PackNecroReg(15, 35);
        }

        public override void OnDeath(Container c)
        {
            // One death in three, because Utility.Random(3) returns 0, 1 or 2.
            if (Utility.Random(3) == 0)
            {
                Item i;
                int Rand = Utility.Random(1);
                i = new QueenLamiaKey();
                c.DropItem(i);
            }

            base.OnDeath(c);
        }

        public override void GenerateLoot()
        {
            AddLoot(LootPack.FilthyRich, 3);
            AddLoot(LootPack.Rich, 1);
            AddLoot(LootPack.MedScrolls, 7);
        }
        public override int Meat { get { return 1; } }

        public override void AlterMeleeDamageFrom( Mobile from, ref int damage )
        {
            // Damage from attackers holding a ranged weapon is cut to 90% with truncation. For
            // example, a 37-point hit becomes (int)33.3 = 33.
            if (from != null && from.Alive && from.Weapon is BaseRanged)
                damage = (int)(damage * 0.9);
        }

        public override void OnThink()
        {
            // This roll passes about 5% of thinks; SummonSnakes itself blocks any summon after the
            // first.
            if (Combatant != null && 0.05 >= Utility.RandomDouble())
            {
                Mobile m = this.Combatant as Mobile;
                SummonSnakes(m);
            }

            // Both rolls must pass, so the frog curse fires on about 0.05 × 0.03 = 0.15% of
            // thinks. The sleep branch is tried only when that fails, using fresh rolls with the
            // same odds.
            if (Combatant != null && 0.05 >= Utility.RandomDouble() && 0.03 >= Utility.RandomDouble())
            {
                Mobile m = this.Combatant as Mobile;
                FrogForm(m);
            }
            else if (Combatant != null && 0.05 >= Utility.RandomDouble() && 0.03 >= Utility.RandomDouble())
            {
                Mobile m = this.Combatant as Mobile;
                // Skipping targets that are already asleep keeps an existing sleep from being
                // restarted.
                if (IsSleeping(m))
                {
                    // already sleeping
                }
                else
                {
                    // Sleep from thinking needs line of sight; without it, nothing happens on this
                    // think.
                    if (this.InLOS(m))
                    {
                        m.SendMessage("Queen Lamia puts you to sleep");

                        Effects.SendLocationParticles(EffectItem.Create(m.Location, m.Map, EffectItem.DefaultDuration), 0x36B0, 1, 14, 0x966, 7, 9915, 0);

                        m.PlaySound(0x1F8);

                        BeginSleep(m, this);
                    }
                }
            }

            base.OnThink();
        }

        public override void OnDamage( int amount, Mobile attacker, bool willKill )
        {
            // 20% of damage events with a known attacker trigger a charm that uses the same
            // amount.
            if ( attacker != null && 0.2 >= Utility.RandomDouble() )
            {
                Charm( attacker, amount );
            }

            // The Lamia still takes the full damage; the charm only adds a second hit on someone
            // else.
            base.OnDamage( amount, attacker, willKill );

        }

        /// <summary>
        /// Repeats the damage just taken on a random candidate within 20 tiles. A candidate must
        /// not be the Lamia, must be harmable, and must be in line of sight. Creatures qualify only
        /// if they are controlled, summoned or on another team; other mobiles qualify only if they
        /// are players. The candidate can be the attacker itself. If nobody qualifies, nothing
        /// happens, and no effects or messages are sent.
        /// </summary>
        public void Charm( Mobile attacker, int amount )
        {
            ArrayList MobilesInRange = new ArrayList();

            foreach (Mobile m in this.GetMobilesInRange(20))
            {
                if (m != this && this.CanBeHarmful(m))
                {
                    if (this.InLOS(m))
                    {
                    if (m is BaseCreature)
                        {
                            // Wild creatures on the Lamia's own team are excluded, so it does not
                            // turn the damage on its allies.
                            if (((BaseCreature)m).Controlled || ((BaseCreature)m).Summoned || ((BaseCreature)m).Team != this.Team)
                            {
                                MobilesInRange.Add(m);
                            }
                         }

                        else if (m.Player)
                        {
                            MobilesInRange.Add(m);
                        }
                    }
                }
            }

            if (MobilesInRange.Count < 1)
                return;

            // Utility.Random(Count) gives an index from 0 to Count-1. For example, with 3
            // candidates, indices 0, 1 or 2 are equally likely.
            Mobile Friend = MobilesInRange[Utility.Random(MobilesInRange.Count)] as Mobile;

            Friend.Damage(amount);
               
            // The self-hit wording is chosen by comparing names rather than object references.
            if (Friend.Name == attacker.Name)
            {
                attacker.SendMessage("Queen Lamia Charms you to attack yourself");
                attacker.SendMessage("You hit yourself for " + amount + " damage");
            }
            else
            {
               Friend.SendMessage("Queen Lamia Charms " + attacker.Name + " to attack you (" + amount + " damage)");
               attacker.SendMessage("Queen Lamia charms you to attack " + Friend.Name + "(" + amount + " damage)");
            }

            // The visual and sound are played on both the attacker and the chosen victim so that
            // each sees the link.
            Effects.SendLocationParticles(EffectItem.Create(attacker.Location, attacker.Map, EffectItem.DefaultDuration), 0x36B0, 1, 20, 0x14C, 7, 9915, 0); attacker.FixedParticles(0x373A, 1, 30, 9913, 0x14C, 7, EffectLayer.Head);
            attacker.PlaySound(0x5C9);

            Effects.SendLocationParticles(EffectItem.Create(Friend.Location, Friend.Map, EffectItem.DefaultDuration), 0x36B0, 1, 20, 0x14C, 7, 9915, 0); Friend.FixedParticles(0x373A, 1, 30, 9913, 0x14C, 7, EffectLayer.Head);
            Friend.PlaySound(0x5C9);

            // Spoken overhead, so everyone nearby sees who was charmed into hitting whom.
            this.Say("*Queen Lamia charms " + attacker.Name + " to attack " + Friend.Name + "*");
        }

        /// <summary>
        /// Creates three LamiaSeaSnake at the Lamia's location the first time it is called with a
        /// target other than itself. The variable m is reused, so the combatant assignment at the
        /// end applies to the last snake created.
        /// </summary>
        public void SummonSnakes(Mobile attacker)
        {
            if (attacker != this)
            {
                if (!SnakesSummoned)
                {
                    SnakesSummoned = true;

                    Mobile m = new LamiaSeaSnake();
                    m.MoveToWorld(this.Location, this.Map);

                    m = new LamiaSeaSnake();
                    m.MoveToWorld(this.Location, this.Map);

                    m = new LamiaSeaSnake();
                    m.MoveToWorld(this.Location, this.Map);

                    attacker.SendMessage("Queen Lamia sends sea snakes after you");

                    m.Combatant = attacker;
                }
            }
        }

        /// <summary>
        /// Clears the combatant of every player within 100 tiles, and of every controlled, summoned
        /// or other-team creature in that range. It then strips transformation and animal forms
        /// from m. If m holds no polymorph or incognito action and has no body mod, it dismounts m
        /// and applies the frog body and hue for 30 seconds.
        /// </summary>
        public void Polymorph(Mobile m)
        {
            foreach (Mobile mobs in this.GetMobilesInRange(100))
            {
                if (mobs is BaseCreature)
                {
                    if (((BaseCreature)mobs).Controlled || ((BaseCreature)mobs).Summoned || ((BaseCreature)mobs).Team != this.Team)
                    {
                        mobs.Combatant = null;
                    }
                }
                else if (mobs.Player)
                {
                    mobs.Combatant = null;
                }
            }

            if (TransformationSpell.UnderTransformation(m))
                TransformationSpell.RemoveContext(m, true);

            if (AnimalForm.UnderTransformation(m))
                AnimalForm.RemoveContext(m, true);

            if (m.CanBeginAction(typeof(PolymorphSpell)) && m.CanBeginAction(typeof(IncognitoSpell)) && !m.IsBodyMod)
            {
                IMount mt = m.Mount;

                // Clearing Rider dismounts m. If m still counts as mounted afterwards, the body
                // change is abandoned.
                if (mt != null)
                    mt.Rider = null;

                if (m.Mounted)
                {
                    return;
                }

                // Holding the PolymorphSpell action blocks other polymorphs until
                // ExpirePolymorphTimer calls EndAction.
                if (m.BeginAction(typeof(PolymorphSpell)))
                {
                    Item hand = m.FindItemOnLayer(Layer.OneHanded);

                    // Only movable weapons are moved to the backpack; immovable ones stay
                    // equipped.
                    if (hand != null && hand.Movable)
                        m.AddToBackpack(hand);

                    hand = m.FindItemOnLayer(Layer.TwoHanded);

                    if (hand != null && hand.Movable)
                        m.AddToBackpack(hand);

                    m.BodyMod = 81;
                    m.HueMod = 0x174;

                    new ExpirePolymorphTimer(m).Start();
                }
            }
        }
		/// <summary>
		/// A mobile counts as asleep exactly while it has an entry in SleepTable; EndSleep removes
		/// that entry.
		/// </summary>
		public static bool IsSleeping( Mobile m )
		{
			return SleepTable.Contains( m );
		}

		/// <summary>
		/// Freezes m and replaces any existing sleep timer after stopping it. Calling this again
		/// restarts the five-tick count instead of running two timers.
		/// </summary>
		public static void BeginSleep( Mobile m, Mobile from)
		{
			m.Frozen = true;

			Timer t = (Timer)SleepTable[ m ];

			if ( t != null )
				t.Stop();

			t = new InternalTimer(from, m );

			SleepTable[ m ] = t;

			t.Start();
		}

		/// <summary>
		/// Called on each sleep tick so that a sleeper who dies is unfrozen and removed from the
		/// table at once.
		/// </summary>
		public static void LifeCheck(Mobile m, Mobile from)
		{
			if (!m.Alive)
			{
				EndSleep( m );
			}
		}

		/// <summary>
		/// Stops the timer before removing the entry and unfreezing, so no later tick runs for this
		/// sleep. With no entry, the Hashtable indexer returns null and Remove does nothing, so
		/// only the unfreeze and message take effect.
		/// </summary>
		public static void EndSleep( Mobile m)
		{
			Timer t = (Timer)SleepTable[ m ];

			if ( t != null )
                t.Stop();

			SleepTable.Remove( m );

			m.Frozen = false;

			m.SendMessage("You wake up");
		}

        public override void OnGaveMeleeAttack(Mobile defender)
        {
            base.OnGaveMeleeAttack(defender);

            // 20% of the Lamia's melee hits apply the frog curse. Otherwise there is a 10% roll
            // for sleep on a target not already asleep, about 0.8 × 0.1 = 8% of hits overall.
            if (0.2 > Utility.RandomDouble())
            {
                FrogForm(defender);
            }
            else if (0.1 > Utility.RandomDouble() && !IsSleeping(defender))
            {
                defender.SendMessage("Queen Lamia puts you to sleep");

                Effects.SendLocationParticles(EffectItem.Create(defender.Location, defender.Map, EffectItem.DefaultDuration), 0x36B0, 1, 14, 0x7E3A, 7, 9915, 0);

                defender.PlaySound(0x1F8);

                BeginSleep(defender, this);
            }
        }

        public override void OnGotMeleeAttack(Mobile attacker)
        {
            base.OnGotMeleeAttack(attacker);

            // The first two branches apply only to attackers more than 3 tiles away. A passing 30%
            // roll on an attacker already asleep ends the chain with no effect.
            if (0.3 > Utility.RandomDouble() && !attacker.InRange(this, 3))
            {
                if (!IsSleeping(attacker))
                {
                    attacker.SendMessage("Queen Lamia puts you to sleep");

                    Effects.SendLocationParticles(EffectItem.Create(attacker.Location, attacker.Map, EffectItem.DefaultDuration), 0x36B0, 1, 14, 0x7E3A, 7, 9915, 0);

                    attacker.PlaySound(0x1F8);

                    // Sleep here also turns the Lamia's attention to the distant attacker.
                    Combatant = attacker;

                    BeginSleep(attacker, this);
                }
            }

            else if (0.5 > Utility.RandomDouble() && !attacker.InRange(this, 3))
            {
                FrogForm(attacker);
                // After cursing, the Lamia moves onto the attacker's tile and targets it, closing
                // the distance.
                Location = attacker.Location;
                Combatant = attacker;
            }

            else if (0.05 > Utility.RandomDouble() && !attacker.InRange(this, 1))
            {
                FrogForm(attacker);
            }
            else if (0.05 > Utility.RandomDouble() && !attacker.InRange(this, 1) && !IsSleeping(attacker) )
            {
                attacker.SendMessage("Queen Lamia puts you to sleep");

                Effects.SendLocationParticles(EffectItem.Create(attacker.Location, attacker.Map, EffectItem.DefaultDuration), 0x36B0, 1, 14, 0x7E3A, 7, 9915, 0);

                attacker.PlaySound(0x1F8);

                BeginSleep(attacker, this);
            }

        }

        public override void OnDamagedBySpell(Mobile attacker)
        {
            base.OnDamagedBySpell(attacker);

            // 10% of spell damage from a caster beyond 1 tile tries sleep, which needs line of
            // sight and a target not already asleep. If that roll passes but the checks fail, no
            // frog attempt follows.
            if (0.1 > Utility.RandomDouble() && !attacker.InRange(this, 1) )
            {
                if (!IsSleeping(attacker) && this.InLOS(attacker))
                {
                    attacker.SendMessage("The lamia puts you to sleep");

                    Effects.SendLocationParticles(EffectItem.Create(attacker.Location, attacker.Map, EffectItem.DefaultDuration), 0x36B0, 1, 28, 0x7E3A, 7, 9915, 0);

                    attacker.PlaySound(0x1F8);

                    BeginSleep(attacker, this);
                }
            }
            else if (0.1 > Utility.RandomDouble() && !attacker.InRange(this, 1))
            {
                FrogForm(attacker);
            }
        }
        /// <summary>
        /// A repeat call while the target has a FrogTable entry ends the curse early through
        /// DoExpire and returns, so successive calls toggle it. Otherwise, with line of sight, the
        /// method clears any held polymorph that is not the frog body and strips transformation,
        /// animal and arcane forms. It then either reports resistance for the two bodies the
        /// message ties to tribal paint, or applies the frog through Polymorph and zeroes every
        /// positive resistance for 30 seconds.
        /// </summary>
        public void FrogForm(Mobile defender)
        {
            ExpireTimer Timer = (ExpireTimer)FrogTable[defender];

			if ( Timer != null )
			{
				Timer.DoExpire();
                return;
            }

            if (Timer == null && this.InLOS(defender))
            {
                // Ending an existing polymorph first frees the PolymorphSpell action, which lets
                // the checks below pass.
                if (!defender.CanBeginAction(typeof(PolymorphSpell)) && defender.BodyMod != 81)
                {
                    defender.BodyMod = 0;
                    defender.HueMod = -1;
                    defender.EndAction(typeof(PolymorphSpell));

                    // Re-validates equipped armor and clothing after the body reverts.
                    BaseArmor.ValidateMobile(defender);
                    BaseClothing.ValidateMobile(defender);
                }

                if (TransformationSpell.UnderTransformation(defender))
                    TransformationSpell.RemoveContext(defender, true);

                if (AnimalForm.UnderTransformation(defender))
                    AnimalForm.RemoveContext(defender, true);

                if (ArcaneForm.UnderTransformation(defender))
                    ArcaneForm.RemoveContext(defender, true);

                if (defender.BodyMod == 183 || defender.BodyMod == 184)
                {
                    Effects.SendLocationParticles(EffectItem.Create(defender.Location, defender.Map, EffectItem.DefaultDuration), 0x36B0, 1, 14, 0x1C, 7, 9915, 0); Effects.PlaySound(defender.Location, defender.Map, 0x229);

                    defender.SendMessage("The tribal paint seems to make you resistant to the attack");
                }
                else if (defender.CanBeginAction(typeof(PolymorphSpell)) && defender.CanBeginAction(typeof(IncognitoSpell)) && !defender.IsBodyMod)
                {
                    if (defender.BodyMod != 183 || defender.BodyMod != 184)
                    {
                        Effects.SendLocationParticles(EffectItem.Create(defender.Location, defender.Map, EffectItem.DefaultDuration), 0x36B0, 1, 14, 0x1C, 7, 9915, 0); Effects.PlaySound(defender.Location, defender.Map, 0x229);

                        Polymorph(defender);

                        defender.SendMessage("The lamia turns you into a frog");

                        List<ResistanceMod> mods = new List<ResistanceMod>();

                        double value = 0;

                        if (defender.PhysicalResistance > 0)
                        {
                            // Each mod is the negation of the current value. For example, a fire
                            // resistance of 45 gets a mod of -45, bringing it to 0. Resistances at
                            // zero or below get no mod.
                            value = -defender.PhysicalResistance;
                            mods.Add(new ResistanceMod(ResistanceType.Physical, (int)value));
                        }

                        if (defender.FireResistance > 0)
                        {
                            value = -defender.FireResistance;
                            mods.Add(new ResistanceMod(ResistanceType.Fire, (int)value));
                        }

                        if (defender.ColdResistance > 0)
                        {
                            value = -defender.ColdResistance;
                            mods.Add(new ResistanceMod(ResistanceType.Cold, (int)value));
                        }

                        if (defender.PoisonResistance > 0)
                        {
                            value = -defender.PoisonResistance;
                            mods.Add(new ResistanceMod(ResistanceType.Poison, (int)value));
                        }

                        if (defender.EnergyResistance > 0)
                        {
                            value = -defender.EnergyResistance;
                            mods.Add(new ResistanceMod(ResistanceType.Energy, (int)value));
                        }

                        for (int i = 0; i < mods.Count; ++i)
                            defender.AddResistanceMod(mods[i]);

                        // The timer holds the exact mod instances so it can remove them later. It
                        // is stored in FrogTable so a repeat FrogForm call can end it early.
                        Timer = new ExpireTimer(defender, mods, TimeSpan.FromSeconds(30.0));
                        Timer.Start();

                        FrogTable[defender] = Timer;
                    }
                }
            }
        }

        /// <summary>
        /// A one-shot 30-second timer. It restores the body and hue and releases the PolymorphSpell
        /// action only if that action is still held, so it has no effect if the polymorph was
        /// already ended.
        /// </summary>
        private class ExpirePolymorphTimer : Timer
        {
            private Mobile m_Owner;
            public ExpirePolymorphTimer(Mobile owner) : base(TimeSpan.FromSeconds(30.0))
            {
                this.m_Owner = owner;
                this.Priority = TimerPriority.OneSecond;
            }

            protected override void OnTick()
            {
                if (!m_Owner.CanBeginAction(typeof(PolymorphSpell)))
                {
                    m_Owner.BodyMod = 0;
                    m_Owner.HueMod = -1;
                    m_Owner.EndAction(typeof(PolymorphSpell));
                }
            }
        }
        /// <summary>
        /// Keeps the resistance mods it must undo, so that RemoveResistanceMod gets the same
        /// instances that AddResistanceMod received.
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
                this.Priority = TimerPriority.TwoFiftyMS;
            }

            /// <summary>
            /// Used both by the timer tick and by a repeat FrogForm call. It removes the mods,
            /// stops the timer and deletes the table entry, which lets a later FrogForm call curse
            /// again.
            /// </summary>
            public void DoExpire()
            {
                for (int i = 0; i < m_Mods.Count; ++i)
                    m_Mobile.RemoveResistanceMod(m_Mods[i]);

                Stop();
                FrogTable.Remove(m_Mobile);
            }

            protected override void OnTick()
            {
                DoExpire();
            }
        }

		/// <summary>
		/// First fires 1 second after start, then every second. On the fifth tick it calls
		/// EndSleep, so a sleep lasts about five seconds unless the sleeper dies earlier.
		/// </summary>
		private class InternalTimer : Timer
		{
			private Mobile m_From;
			private Mobile m_Mobile;
			private int m_Count;

            public InternalTimer(Mobile from, Mobile m)
                : base(TimeSpan.FromSeconds(1.0), TimeSpan.FromSeconds(1.0))
			{
				m_From = from;
				m_Mobile = m;
				this.Priority = TimerPriority.TwoFiftyMS;
			}

			protected override void OnTick()
			{
				LifeCheck( m_Mobile, m_From );

				string[] Says = new string[]
				{
					"Zzz",
				};

				// Picks a random line from Says and formats it with the sleeper's name. With a
				// single entry, the same line is spoken every tick.
				m_Mobile.Say(true, String.Format(Says[Utility.Random(Says.Length)], m_Mobile.Name));

				if ( ++m_Count == 5 )
				{
					// EndSleep stops this timer, so no tick follows the fifth.
					EndSleep(m_Mobile);
				}
			}
		}

        public override bool Unprovokable{ get{ return true; } }
        public override bool Uncalmable{ get{ return true; } }
        public override bool AutoDispel { get { return true; } }
        public override double AutoDispelChance { get { return 0.7; } }
        public override double BonusPetDamageScalar { get { return 2.0; } }
        public override bool CantbeSupreme { get { return true; } }
        public override bool IsMLCreature { get { return true; } }
        public override bool IsMLBoss { get { return true; } }
        public QueenLamia(Serial serial) : base(serial)
        {

        }

        /// <summary>
        /// Only the version is written. The snake flag and the static sleep and frog tables are not
        /// saved here.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // Reads back the version int; nothing follows it.
            int version = reader.ReadInt();
        }
    }
}
