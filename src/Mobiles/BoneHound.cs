/*
 * An undead hound with fire-heavy melee damage that periodically silences players around it and
 * cannot be tamed. On each think there is a small chance to try the ability, and the lastcacophony
 * timestamp limits it to once per minute. CacophonousLambaste then picks every harmable, living,
 * non-blessed mobile in line of sight within 12 tiles. Each one gets a weapon mute and a spell
 * mute, both scaled by its distance.
 */
using System;
using System.Collections;
using Server.Items;
using Server.Spells;

namespace Server.Mobiles
{
    [CorpseName("a bone hound corpse")]
    public class BoneHound : BaseCreature
    {
        /// <summary>
        /// Starts at DateTime.MinValue and is not saved, so the first successful roll after a spawn
        /// or a load fires at once.
        /// </summary>
        DateTime lastcacophony; // timer to prevent cacophonous lambaste from just permanently locking down the target


        [Constructable]
        public BoneHound()
            : base(AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4)
        {
            Name = "a bone hound";
            Body = 1069;
            Hue = 2101;
            BaseSoundID = 229;

            SetStr(102, 150);
            SetDex(81, 105);
            SetInt(36, 60);

            SetHits(1029, 1232);

            SetDamage(21, 34);

            SetDamageType( ResistanceType.Physical, 20 );
            SetDamageType( ResistanceType.Fire, 80 );

            SetResistance(ResistanceType.Physical, 25, 35);
            SetResistance(ResistanceType.Fire, 30, 40);
            SetResistance(ResistanceType.Poison, 30, 40);
            SetResistance(ResistanceType.Energy, 10, 20);

            SetSkill(SkillName.MagicResist, 85.1, 100.0);
            SetSkill(SkillName.Tactics, 80.1, 100.0);
            SetSkill(SkillName.Wrestling, 60.1, 100.0);

            Fame = 12000;
            Karma = -12000;

            VirtualArmor = 30;

            Tamable = false;

            PackItem(new SulfurousAsh(10));
            PackItem(new Bone(35));
        }
        public override void GenerateLoot()
        {
            // Two rolls of the SuperBoss loot pack.
            AddLoot( LootPack.SuperBoss, 2 );
        }

        public override void OnThink()
        {
            // About a 5% chance per think. The one-minute gate below is checked only after this
            // roll passes.
            if (0.05 > Utility.RandomDouble())
            {
                if (lastcacophony + TimeSpan.FromMinutes(1) < DateTime.Now)
                {
                    CacophonousLambaste();
                    // Stamped after the ability runs, so the next use can come no sooner than one
                    // minute later.
                    lastcacophony = DateTime.Now;
                }
            }

            base.OnThink();
        }

        public void CacophonousLambaste() // AoE silence on each player within 12 tiles, longer and later the farther away they are
        {
            // Targets are gathered first and affected only after the range enumeration ends.
            ArrayList targets = new ArrayList();

        this.PlaySound(0x584);

            foreach (Mobile m in this.GetMobilesInRange(12))
            if (m != this && this.ShouldHarm(m) && this.InLOS(m) && m.Alive && !m.Blessed)
                    targets.Add(m);

            for (int i = 0; i < targets.Count; i++)
            {
                Mobile m = null;

                if (targets[i] is Mobile)
                {
                    m = targets[i] as Mobile;

                    int duration = 15;
                    double delay = 2.0;

                    // Distance is measured per target. For example, at distance 8 the duration is
                    // (int)(8 + 15) = 23 and the delay is 8/4 + 2 = 4.0. At the 12-tile edge they
                    // are 27 and 5.0. The starting values 15 and 2.0 are always overwritten.
                    duration = (int)(this.GetDistanceToSqrt(m) + 15);
                    delay = (this.GetDistanceToSqrt(m) / 4) + 2;

                    m.FixedEffect(0x3779, 10, 25);
                    m.SendLocalizedMessage(1072069); //You sway unnaturally and begin to move as if underwater.                    
                    // Both mutes get the same duration and delay, so weapon use and spellcasting
                    // are blocked together.
                    Server.Items.BaseWeapon.Mute(m, duration, delay);
                    Spell.Mute(m, duration, delay); //Silences Target
                }
            }
        }

        public override bool Unprovokable { get { return true; } }
        public override bool Uncalmable { get { return true; } }

        public override bool CantbeSupreme { get { return true; } } //Exclude this creature from being added to SuperBoss.cs spawning Target list.
        public override bool CantbeParagon { get { return true; } } //Exclude this creature from being added to the Greater Paragon Gold Selection
        public override Poison PoisonImmune { get { return Poison.Lethal; } }
        public override bool NoFlee { get { return true; } }

        /// <summary>
        /// Restores a saved hound. Only the version int is stored, so lastcacophony starts fresh.
        /// </summary>
        public BoneHound(Serial serial)
            : base( serial )
        {
        }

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
