/*
 * Defines a melee creature that heals itself in fights and can weaken the mobiles it hits. Taking
 * damage opens a three-second window in OnDamage. During that window OnThink tries CorpseDrain,
 * which uses one nearby corpse for a full heal and starts a three-second cooldown. Melee hits can
 * drain blood for a small heal or, rarely, apply WeakeningAnemia. The anemia penalty is tracked in
 * a static table shared by every bloodworm, and ExpireTimer removes it after 13 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a bloodworm corpse")]
    public class Bloodworm : BaseCreature
    {
        /// <summary>
        /// Maps each afflicted mobile to its running ExpireTimer. While an entry exists, the same
        /// target cannot be given a second anemia. ExpireTimer.DoExpire is the only code that
        /// removes entries.
        /// </summary>
        static Hashtable m_Table = new Hashtable();
        /// <summary>
        /// Deadline of the drain window opened by OnDamage. OnThink drains only while now is before
        /// it, and resets it to now after a drain, so each drain needs fresh damage.
        /// </summary>
        private DateTime DrainCorpseTimer;
        /// <summary>
        /// Earliest time the next drain may happen, set three seconds after each successful drain.
        /// </summary>
        private DateTime InBetweenDelayTimer;

        [Constructable]
        public Bloodworm()
            : base(AIType.AI_Super, FightMode.Closest, 10, 1, 0.3, 0.6)
        {
            this.Name = "a bloodworm";
            this.Body = 287;

            this.SetStr(401, 473);
            this.SetDex(78, 91);
            this.SetInt(18, 24);

            this.SetHits(374, 422);

            this.SetDamage(11, 17);
            this.SetDamageType(ResistanceType.Physical, 60);
            this.SetDamageType(ResistanceType.Poison, 40);

            this.SetResistance(ResistanceType.Physical, 52, 55);
            this.SetResistance(ResistanceType.Fire, 42, 50);
            this.SetResistance(ResistanceType.Cold, 29, 31);
            this.SetResistance(ResistanceType.Poison, 69, 75);
            this.SetResistance(ResistanceType.Energy, 26, 30);

            this.SetSkill(SkillName.Anatomy, 0, 0);
            this.SetSkill(SkillName.MagicResist, 35, 37);
            this.SetSkill(SkillName.Tactics, 97, 102);
            this.SetSkill(SkillName.Wrestling, 100, 107);

            Fame = 9000;
            Karma = -9000;

            PackItem(new Gold(Utility.RandomMinMax(294, 337)));

            // 40% chance of one bone item, with each of the three equally likely, so about 13.3%
            // each.
            if (Utility.RandomDouble() <= 0.4)
            {
                switch (Utility.Random(3))
                {
                    case 0:
                        PackItem(new Bone());
                        break;
                    case 1:
                        PackItem(new RibCage());
                        break;
                    case 2:
                        PackItem(new BonePile());
                        break;
                }
            }
        }

        public override void GenerateLoot()
        {
            // 10% chance of a gem loot pack.
            if (0.1 >= Utility.RandomDouble())
            {
                this.AddLoot(LootPack.Gems);
            }
        }

        public override int GetAngerSound()
        {
            return 0x5DC;
        }

        public override int GetIdleSound()
        {
            return 0x5DF;
        }

        public override int GetAttackSound()
        {
            return 0x5DC;
        }

        public override int GetHurtSound()
        {
            return 0x5DE;
        }

        public override int GetDeathSound()
        {
            return 0x5DD;
        }

        public override void OnThink()
        {
            // A drain runs only when all of these hold: damaged within the last three seconds,
            // cooldown passed, hits below max, and CorpseDrain finds a corpse. CorpseDrain is the
            // last test, so it is not called while an earlier check fails. Example: a hit at
            // 12:00:00 sets the window to 12:00:03. A think at 12:00:01 with missing hits drains,
            // closes the window and blocks further drains until 12:00:04 and a new hit.
            if (this.Alive && this != null && this.DrainCorpseTimer > DateTime.Now && this.InBetweenDelayTimer < DateTime.Now && this.Hits != this.HitsMax && CorpseDrain(this))
            {
                DrainCorpseTimer = DateTime.Now;
                InBetweenDelayTimer = DateTime.Now + TimeSpan.FromSeconds(3);
            }
            base.OnThink();
        }

        public override void OnDamage(int amount, Mobile attacker, bool willKill)
        {
            // Every hit taken restarts the three-second drain window.
            this.DrainCorpseTimer = DateTime.Now + TimeSpan.FromSeconds(3);
            base.OnDamage(amount, attacker, willKill);
        }

        public override void OnGaveMeleeAttack(Mobile defender)
        {
            // 45% chance per swing, only against a defender within two tiles. A defender already
            // blood-poisoned by a Rotworm gets a different message and gives no heal. Otherwise
            // the worm heals 11 to 17 hits.
            if (defender.Alive && defender != null && 0.45 >= Utility.RandomDouble() && defender.InRange(this, 2))
            {
                if (Rotworm.IsBeingBloodPoisoned(defender) == true)
                {
                    defender.SendLocalizedMessage(1111668, "", 0x21);
                }
                else
                {
                    defender.SendLocalizedMessage(1111698, "", 0x21);
                    this.Hits += Utility.RandomMinMax(11, 17);
                }
            }

            // Independent 5% roll, so one swing can both drain blood and apply anemia.
            if (defender.Alive && defender != null && 0.05 >= Utility.RandomDouble() && defender.InRange(this, 2))
            {
                WeakeningAnemia(defender);
            }
            base.OnGaveMeleeAttack(defender);
        }

        /// <summary>
        /// Checks items within one tile of m and uses the first eligible corpse. To be eligible,
        /// its item ID must not be one of the nine listed values and it must not be Channeled yet.
        /// That corpse is marked Channeled, so it feeds only one drain, is rehued, and m is healed
        /// to HitsMax. Returns false when there is no map or no eligible corpse.
        /// </summary>
        public static bool CorpseDrain(Mobile m)
        {
            Map map = m.Map;
            if (map != null)
            {
                IPooledEnumerable eable = map.GetItemsInRange(new Point3D(m.Location), 1);

                foreach (Item item in eable)
                {
                    if (item is Corpse)
                    {
                        Corpse corpse = item as Corpse;

                        if (corpse.ItemID != 0xECA && corpse.ItemID != 0xECB && corpse.ItemID != 0xECC && corpse.ItemID != 0xECD && corpse.ItemID != 0xECE && corpse.ItemID != 0xECF && corpse.ItemID != 0xED0 && corpse.ItemID != 0xED1 && corpse.ItemID != 0xED2 && !corpse.Channeled)
                        {
                            corpse.Channeled = true;
                            corpse.Hue = 2101;
                            m.Say(1111699);
                            m.Hits = m.HitsMax;
                            // The pooled enumerable is freed on both exit paths before returning.
                            eable.Free();
                            return true;
                        }
                    }
                }

                eable.Free();
                return false;
            }

            return false;
        }

        /// <summary>
        /// Has no effect while the defender already has an entry in m_Table, so the penalty neither
        /// stacks nor refreshes.
        /// </summary>
        public static void WeakeningAnemia(Mobile defender)
        {
            ExpireTimer timer = (ExpireTimer)m_Table[defender];

            if (timer == null)
            {
                // Str, Dex and Int each drop by 40. The mods get a TimeSpan.Zero duration and are
                // removed by ExpireTimer instead.
                int modifier = -40;

                List<StatMod> mods = new List<StatMod>();

                mods.Add(new StatMod(StatType.Str, "Str", modifier, TimeSpan.Zero));
                mods.Add(new StatMod(StatType.Dex, "Dex", modifier, TimeSpan.Zero));
                mods.Add(new StatMod(StatType.Int, "Int", modifier, TimeSpan.Zero));

                for (int i = 0; i < mods.Count; ++i)
                    defender.AddStatMod(mods[i]);

                defender.SendLocalizedMessage(1111669);
                defender.FixedParticles(0x373A, 1, 15, 0x26B9, 0x43, 0x07, EffectLayer.Head);
                defender.PlaySound(0x1ED);
                // Stamina is emptied at once, on top of the Dex penalty.
                defender.Stam = 0;

                timer = new ExpireTimer(defender, mods, TimeSpan.FromSeconds(13));
                timer.Start();
                // Storing the timer is what marks the defender as afflicted for later calls.
                m_Table[defender] = timer;
            }
        }

        /// <summary>
        /// Ends one anemia. After its delay it removes the three stat mods by the names
        /// WeakeningAnemia gave them, so those names must stay in step.
        /// </summary>
        private class ExpireTimer : Timer
        {
            private Mobile m_Mobile;
            private List<StatMod> m_Mods;

            public ExpireTimer(Mobile m, List<StatMod> mods, TimeSpan delay) : base(delay)
            {
                m_Mobile = m;
                m_Mods = mods;
                this.Priority = TimerPriority.TwoFiftyMS;
            }

            public void DoExpire()
            {
                m_Mobile.RemoveStatMod("Str");
                m_Mobile.RemoveStatMod("Dex");
                m_Mobile.RemoveStatMod("Int");

                Stop();
                // Removing the entry lets the same mobile be afflicted again.
                m_Table.Remove(m_Mobile);
            }

            protected override void OnTick()
            {
                DoExpire();
                // The end message is sent only when the timer ticks, not when DoExpire is called
                // directly.
                m_Mobile.SendLocalizedMessage(1111670);
            }
        }

        public override FoodType FavoriteFood
        {
            get { return FoodType.Meat; }
        }

        public Bloodworm(Serial serial)
            : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Only a version number is stored. The drain timestamps are not saved, so after
            // loading they hold default values and no drain happens until the worm is damaged
            // again.
            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();
        }
    }
}
