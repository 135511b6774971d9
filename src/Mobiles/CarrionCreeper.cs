/*
 * A melee creature that heals by draining corpses and by biting. Taking damage opens a
 * three-second window in OnDamage. During that window, OnThink calls CorpseDrain if the creeper is
 * hurt and three seconds have passed since its last drain. CorpseDrain restores full health from
 * an unused corpse within one tile and marks that corpse. Melee hits can also leech 11–17 hit
 * points, unless SwampRotworm reports the victim as blood-poisoned. They can occasionally apply
 * WeakeningAnemia, a 13-second −40 Str/Dex/Int debuff tracked in a static table shared by every
 * creeper.
 */
using System; 
using System.Collections;
using System.Collections.Generic;
using Server.Items; 
using Server.Misc;
using Server.Network; 
using Server.Spells;

namespace Server.Mobiles 
{ 
	[CorpseName( "a carrion creeper corpse" )] 
	public class CarrionCreeper : BaseCreature 
	{ 
        /// <summary>
        /// End of the drain window. Each hit pushes it three seconds ahead, and a successful drain
        /// resets it to now, which closes the window until the next hit.
        /// </summary>
        DateTime DrainCorpseTimer;
        /// <summary>
        /// Set three seconds ahead after each successful drain; no drain may happen before it.
        /// </summary>
        DateTime InBetweenDelayTimer; //DELAY BETWEEN CORPSE DRAINS

        [Constructable]
		public CarrionCreeper() : base( AIType.AI_Super, FightMode.Aggressor, 10, 1, 0.3, 0.6 )
		{
			Name = "a carrion creeper";
			Body = 727;
			Hue = 2207;

            SetStr(401, 473);
            SetDex(78, 91);
            SetInt(18, 24);

            SetHits(643, 800);
            SetDamage(11, 17);

            SetDamageType(ResistanceType.Physical, 60);
            SetDamageType(ResistanceType.Poison, 40);

            SetResistance(ResistanceType.Physical, 52, 55);
            SetResistance(ResistanceType.Fire, 42, 50);
            SetResistance(ResistanceType.Cold, 29, 31);
            SetResistance(ResistanceType.Poison, 69, 75);
            SetResistance(ResistanceType.Energy, 26, 30);

            SetSkill(SkillName.Anatomy, 0.0, 0.0);
            SetSkill(SkillName.MagicResist, 35.0, 37.0);
            SetSkill(SkillName.Tactics, 97.0, 102.0);
            SetSkill(SkillName.Wrestling, 100.0, 107.0);

            Fame = 11000;
            Karma = -11000;

            // Gold between 294 and 337, then a 40% chance of one of the three bone items, each
            // picked with equal odds.
            PackItem(new Gold(Utility.RandomMinMax(294, 337)));

            if (Utility.RandomDouble() <= 0.40)
			{
				switch ( Utility.Random( 3 ) )
                {
                    case 0: PackItem(new Bone()); break;
                    case 1: PackItem(new RibCage()); break;
                    case 2: PackItem(new BonePile()); break;
                    default: break;
		        }
			}

		}
        public override void OnDeath(Container c)
        {
            Item item;
            // A one-in-ten chance to drop a CarrionCreeperSpine into the corpse container before
            // the base death handling.
            if (Utility.Random(10) == 0)
            {
                int itemID = Utility.Random(1);
                {
                        item = new CarrionCreeperSpine();
                        c.DropItem(item);
                }
            }
            base.OnDeath(c);
        }

        public override void GenerateLoot() //CODE FOR LOOT ( JUST GEMS IN THIS CASE)
        {
            // Only a 10% chance of any gem loot; otherwise nothing is added here.
            if (Utility.RandomDouble() <= 0.1)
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


        public override void OnThink() //REGENERATE
        {
            if (this.Alive && this != null)
            {
                // Both must hold: a hit within the last three seconds and a finished cooldown.
                // Example: a hit at t=0 opens the window until t=3. A drain at t=1 closes the
                // window and sets the cooldown until t=4. A hit at t=2 reopens the window until
                // t=5, so the next drain can come between t=4 and t=5.
                if (DrainCorpseTimer > DateTime.Now && InBetweenDelayTimer < DateTime.Now)
                {
                    // A creeper at full health skips draining, so no corpse is used up for
                    // nothing.
                    if (this.Hits != this.HitsMax)
                    {
                        if (CorpseDrain(this))
                        {
                            DrainCorpseTimer = DateTime.Now;
                            InBetweenDelayTimer = DateTime.Now + TimeSpan.FromSeconds(3);
                        }
                    }
                }
            }
            base.OnThink();
        }

        public override void OnDamage(int amount, Mobile attacker, bool willKill) //IT WILL GO INTO DRAIN MODE IF RECENTLY HIT. WILL HAVE TO DO THIS MORE OFTEN TO MAKE IT MORE EFFECTIVE.
        {
            // Every hit, whatever its size, resets the window to three seconds from now rather
            // than adding to it.
            DrainCorpseTimer = DateTime.Now + TimeSpan.FromSeconds(3);
            base.OnDamage(amount, attacker, willKill);
        }
        public override void OnGaveMeleeAttack(Mobile defender) //A DRAIN LIFE TO DRAIN LIFE FROM TARGET, PLUS STR DEBUFF 
        {
            if (defender.Alive && defender != null)
            {
                // Leech roll: a 45% chance, and only when the defender is within 2 tiles.
                if (Utility.RandomDouble() <= 0.45 && defender.InRange(this, 2))
                {
                    if (SwampRotworm.IsBeingBloodPoisoned(defender) == true)
                    {
                        defender.SendMessage("The carrion creeper is repulsed by your diseased blood");
                    }
                    else
                    {
                        defender.SendMessage("The carrion creeper drains you to replenish its health");
                        // The heal does not depend on the damage dealt; it is always 11–17 points.
                        this.Hits += Utility.RandomMinMax(11, 17);
                    }
                }
                if (defender.Alive && defender != null)
                {
                    // A separate 5% roll, so a leech and anemia can both happen on the same hit.
                    if (Utility.RandomDouble() <= 0.05 && defender.InRange(this, 2))
                    {
                        WeakeningAnemia(defender);
                    }
                }
            }
            base.OnGaveMeleeAttack(defender);
        }

        //Drains a nearby corpse to restore full health
        public static bool CorpseDrain(Mobile m)
        {
            Map map = m.Map;
            ArrayList targets = new ArrayList();
 
            if (map != null)
            {
                // Searches one tile around the creature's own location on its current map.
                IPooledEnumerable eable = map.GetItemsInRange(new Point3D(m.Location), 1);
 
                foreach (Item item in eable)
                {
                    if (item is Corpse)
                        {
                        Corpse corpse = item as Corpse;

                        // Skips corpses whose ItemID is one of the nine listed values, and any
                        // corpse already Channeled.
                        if (corpse.ItemID != 0xECA
                            && corpse.ItemID != 0xECB
                            && corpse.ItemID != 0xECC
                            && corpse.ItemID != 0xECD
                            && corpse.ItemID != 0xECE
                            && corpse.ItemID != 0xECF
                            && corpse.ItemID != 0xED0
                            && corpse.ItemID != 0xED1
                            && corpse.ItemID != 0xED2
                            && !corpse.Channeled)
                    {
                        // Marking the corpse Channeled means this method drains each corpse at
                        // most once; the hue change shows it has been used.
                        corpse.Channeled = true;
                        corpse.Hue = 2101;
                        m.Say("The carrion creeper drains a nearby corpse to heal itself");
                        m.Hits = m.HitsMax;
                        // The enumerable is freed on both the early return and the fall-through
                        // path.
                        eable.Free();
                        return true;
                    }
                    }
                }
 
                eable.Free();
                return false;
            }
            // With no map there is nothing to search, and the drain counts as failed.
            return false;
        }


        /// <summary>
        /// Maps each anemic Mobile to its ExpireTimer. It is static, so all carrion creepers share
        /// it, and an entry means the victim is already debuffed.
        /// </summary>
        private static Hashtable m_Table = new Hashtable();
        public static void WeakeningAnemia(Mobile defender)
            {
                ExpireTimer timer = (ExpireTimer)m_Table[defender];
                List<StatMod> mods = new List<StatMod>();
                // If a timer already exists, the call does nothing: the debuff is neither stacked
                // nor refreshed.
                if (timer == null) //IF C.C WILL BE ADDING DEBUFFS ON YOU
                {
                int offset = -40;
                // The modifier names "Str", "Dex" and "Int" are what ExpireTimer removes by, so
                // the two places must stay in step.
                mods.Add(new StatMod(StatType.Str, "Str", offset, TimeSpan.Zero));
                mods.Add(new StatMod(StatType.Dex, "Dex", offset, TimeSpan.Zero));
                mods.Add(new StatMod(StatType.Int, "Int", offset, TimeSpan.Zero));

                for (int i = 0; i < mods.Count; ++i)
                        defender.AddStatMod(mods[i]);  // Apply the attribute modifications

                defender.SendMessage("The carrion creeper's bite weakens you. You have become anemic");
                defender.FixedParticles(0x373A, 1, 15, 0x26B9, 67, 7, EffectLayer.Head);
                defender.PlaySound(0x1ED);
                // Stamina is set to zero outright, not reduced by an amount.
                defender.Stam = 0;
                // A one-shot 13-second timer. Its entry in m_Table is what blocks re-application
                // until it fires.
                timer = new ExpireTimer(defender, mods, TimeSpan.FromSeconds(13));
                timer.Start();
                m_Table[defender] = timer;
                }
             }
        private class ExpireTimer : Timer //SUBTRACT DEBUFFS ON TIMER EXPIRE
        {
            private Mobile m_Mobile;
            private List<StatMod> m_Mods;

            public ExpireTimer(Mobile m, List<StatMod> mods, TimeSpan delay)
                : base(delay)
            {
                m_Mobile = m;
                m_Mods = mods;
                Priority = TimerPriority.TwoFiftyMS;
            }

            public void DoExpire()
            {
                   // Removes the modifiers by the same names used when they were added.
                   m_Mobile.RemoveStatMod("Str");
                   m_Mobile.RemoveStatMod("Dex");
                   m_Mobile.RemoveStatMod("Int");
                Stop();
                // Dropping the entry lets a later bite apply anemia again.
                m_Table.Remove(m_Mobile);
            }

            protected override void OnTick()
            {
                DoExpire();

                m_Mobile.SendLocalizedMessage(1111670);
            }
        }

        public override FoodType FavoriteFood { get { return FoodType.Meat; } }

        public override bool CantbeSupreme { get { return true; } } //Exlcude this from being added to SuperBoss.cs spawning Target list.
        public override bool CantbeParagon { get { return true; } } //Exlcude this from being added to the Greater Paragon Gold Selection
 
		public CarrionCreeper( Serial serial ) : base( serial ) 
		{ 
		} 
 
		/// <summary>
		/// Only the version int is written; the drain timestamps and m_Table entries are not saved.
		/// </summary>
		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
 
			writer.Write( (int) 0 ); 
		} 
 
		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
 
			int version = reader.ReadInt(); 
		} 
	} 
} 
