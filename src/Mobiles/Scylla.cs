/*
 * Defines a melee boss that answers combat with bursts of repeated fixed damage. On its own melee
 * hits, a 70% roll deals 2 to 6 extra 15-point physical hits. When struck in melee from beyond 1
 * tile, or by a spell from beyond 2 tiles, a 70% roll fires 2 to 6 fireballs of 15 fire damage
 * each. When a pet or summon damages it, it may switch its combatant to that creature's master.
 * Breath, poison and dispel are tuned through property overrides, and a ScyllaKey drops on one
 * death in three.
 */
using System;
using Server.Items;
using Server.Mobiles;
using Server.Network;
using Server.Regions;
using Server.Spells;
using Server.Spells.Seventh;

namespace Server.Mobiles
{
    [CorpseName("a scylla corpse")]
    public class Scylla : BaseCreature
    {
        /// <summary>
        /// Holds the size of the most recent burst. Each handler overwrites it before use, and
        /// Serialize does not save it.
        /// </summary>
        public int HitTimes;
        public override WeaponAbility GetWeaponAbility()
        {
            return WeaponAbility.WhirlwindAttack;
        }

        [Constructable]
        public Scylla()
            : base(AIType.AI_Melee, FightMode.Closest, 10, 1, 0.15, 0.18)
        {
            Name = "Scylla";
            Body = 265;
            BaseSoundID = 447;

            Hue = 282;

            SetStr(800, 830);
            SetDex(100, 120);
            SetInt(100, 120);

            SetHits(1492, 1592);
            SetMana(100, 130);

            SetDamage(11, 16);

            // Melee damage is split evenly, 20% across each of the five damage types.
            SetDamageType(ResistanceType.Physical, 20);
            SetDamageType(ResistanceType.Fire, 20);
            SetDamageType(ResistanceType.Cold, 20);
            SetDamageType(ResistanceType.Poison, 20);
            SetDamageType(ResistanceType.Energy, 20);

            SetResistance(ResistanceType.Physical, 70, 80);
            SetResistance(ResistanceType.Fire, 70, 80);
            SetResistance(ResistanceType.Cold, 60, 70);
            SetResistance(ResistanceType.Poison, 25, 40);
            SetResistance(ResistanceType.Energy, 25, 40);

            SetSkill(SkillName.MagicResist, 80.0, 90.0);
            SetSkill(SkillName.Tactics, 100.0, 110.0);
            SetSkill(SkillName.Anatomy, 70.0, 80.0);
            SetSkill(SkillName.Wrestling, 100.0, 110.0);

            Fame = 15000;
            Karma = -15000;
            VirtualArmor = 18;

            PackItem(new GreaterPoisonPotion());
        }
        public override void OnDeath(Container c)
        {
            // Utility.Random(3) yields 0, 1 or 2, so the key drops on one death in three.
            if (Utility.Random(3) == 0)
            {
                Item i;
                int Rand = Utility.Random(1);
                i = new ScyllaKey();
                c.DropItem(i);
            }

            base.OnDeath(c);
        }
        public override void GenerateLoot()
        {
            AddLoot(LootPack.FilthyRich, 3);
            AddLoot(LootPack.Rich, 1);

        }
        public override bool ReacquireOnMovement { get { return true; } }
        public override bool HasBreath { get { return true; } }
        public override int BreathPhysicalDamage { get { return 0; } }
        public override int BreathFireDamage { get { return 100; } }
        public override int breathtargets { get { return 6; } }
        public override double BreathMinDelay { get { return 20.5; } }
        public override double BreathMaxDelay { get { return 30.5; } }
        public override bool Unprovokable { get { return true; } }
        public override bool Uncalmable { get { return true; } }
        public override Poison PoisonImmune { get { return Poison.Deadly; } }
        /// <summary>
        /// Deadly poison is applied on hits, with the 20% chance given by HitPoisonChance.
        /// </summary>
        public override Poison HitPoison { get { return Poison.Deadly; } }
        public override double HitPoisonChance { get { return 0.2; } }
        public override bool AutoDispel { get { return true; } }
        public override double AutoDispelChance { get { return 0.7; } }
        public override bool CantbeSupreme { get { return true; } }
        public override bool IsMLCreature { get { return true; } }
        public override bool IsMLBoss { get { return true; } }
        public Scylla(Serial serial) : base(serial)
        {

        }

        public override void OnGaveMeleeAttack(Mobile defender)
        {

            // Random.Next(2, 7) excludes its upper bound, so HitTimes is 2 to 6. For example, 4
            // gives four AOS.Damage calls of 15 = 60 raw physical damage, before resistances
            // reduce each call.
            if (0.7 > Utility.RandomDouble())
            {
                 Random random = new Random();
                 HitTimes = random.Next(2, 7);
                for (int a = 0; a < HitTimes; ++a)
                {
                    AOS.Damage(defender, this, 15, true, 100, 0, 0, 0, 0);
                }
                defender.SendMessage("Scylla hits you " + HitTimes + " times");
            }

            base.OnGaveMeleeAttack(defender);
        }

        public override void OnGotMeleeAttack(Mobile attacker)
        {
            // Only attackers more than 1 tile away, such as archers, draw the fireball burst.
            if (!attacker.InRange(this, 1) && 0.7 > Utility.RandomDouble())
            {
                Random random = new Random();
                HitTimes = random.Next(2, 7);
                for (int a = 0; a < HitTimes; ++a)
                {
					MovingParticles( attacker, 0x36D4, 7, 0, false, true, 0, 3, 9502, 4019, 0x47E, 0x100 );
                    // The five split values after the bool are physical, fire, cold, poison and
                    // energy, so each fireball is 100% fire.
                    AOS.Damage(attacker, this, 15, true, 0, 100, 0, 0, 0);
                }
                attacker.SendMessage("Scylla fireballs you " + HitTimes + " times");
            }

            base.OnGotMeleeAttack(attacker);
        }

        public override void OnDamage(int amount, Mobile attacker, bool willKill)
        {

            // 30% of damage from a creature moves the Scylla's target to its controlling master,
            // or else to its summoning master. Creatures with neither master leave the combatant
            // unchanged.
            if (attacker != null && attacker is BaseCreature && (0.3 >= Utility.RandomDouble()))
            {

                if (((BaseCreature)attacker).ControlMaster != null)
                    Combatant  = ((BaseCreature)attacker).ControlMaster;
                else if (((BaseCreature)attacker).SummonMaster != null)
                    Combatant = ((BaseCreature)attacker).SummonMaster;
            }

            base.OnDamage(amount, attacker, willKill); 
        }

        public override void OnDamagedBySpell(Mobile attacker)
        {
            // Casters within 2 tiles never trigger the burst; beyond that, the roll passes 70% of
            // the time.
            if (!attacker.InRange(this, 2) && 0.7 > Utility.RandomDouble())
            {
                Random random = new Random();
                HitTimes = random.Next(2, 7);
                for (int a = 0; a < HitTimes; ++a)
                {
                    MovingParticles(attacker, 0x36D4, 7, 0, false, true, 0, 3, 9502, 4019, 0x47E, 0x100);
                    AOS.Damage(attacker, this, 15, true, 0, 100, 0, 0, 0);
                }
                attacker.SendMessage("Scylla fireballs you " + HitTimes + " times");
            }

            base.OnDamagedBySpell(attacker);
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
            // Version 0 with no extra fields; Deserialize reads this same int back.
            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();

        }
    }
}
