/*
 * Defines Pyre, a boss creature using AI_Super with an 18-tile perception range, mixed physical
 * and fire damage and low cold resistance. Each time it takes damage there is a 15% chance it
 * radiates heat. The heat deals fire damage to players and to controlled, summoned or other-team
 * creatures within 14 tiles, and reveals any of them that are hidden. Its weapon ability is
 * re-rolled on every request, and on load one stored sound id value is rewritten to another.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Spells;

namespace Server.Mobiles
{
    [CorpseName("a pyre corpse")]
    public class Pyre : BaseCreature
    {
        public override WeaponAbility GetWeaponAbility()
        {
            // Random(2) yields 0 or 1, so each call picks BleedAttack or ParalyzingBlow with even
            // odds.
            switch (Utility.Random(2))
            {
                case 0: return WeaponAbility.BleedAttack;
                case 1: return WeaponAbility.ParalyzingBlow;
                default: return WeaponAbility.BleedAttack;
            }
        }

        [Constructable]
        public Pyre() : base(AIType.AI_Super, FightMode.Closest, 18, 1, 0.2, 0.4)
        {
            Name = "Pyre";
            Hue = 1161;
            Body = 5;

            BaseSoundID = 0x2EE;

            SetStr(600, 620);
            SetDex(383, 400);
            SetInt(600, 790);
            SetMana(784, 800);
            SetStam(350, 400);
            SetHits(1700, 1850);
            SetDamage(20, 30);

            SetDamageType(ResistanceType.Physical, 50);
            SetDamageType(ResistanceType.Fire, 50);

            SetResistance(ResistanceType.Physical, 65, 75);
            SetResistance(ResistanceType.Fire, 70, 80);
            SetResistance(ResistanceType.Cold, 10, 20);
            SetResistance(ResistanceType.Poison, 38, 40);
            SetResistance(ResistanceType.Energy, 50, 62);

            SetSkill(SkillName.EvalInt, 90.1, 101.4);
            SetSkill(SkillName.Magery, 101.3, 123.4);
            SetSkill(SkillName.Meditation, 110.7, 118.7);
            SetSkill(SkillName.MagicResist, 111.2, 150.8);
            SetSkill(SkillName.Tactics, 100.8, 108.8);
            SetSkill(SkillName.Wrestling, 112.0, 121.2);

            Fame = 12500;
            Karma = -12500;

            VirtualArmor = 36;
        }

        public override void GenerateLoot()
        {
            AddLoot(LootPack.UltraRich, 3);
            AddLoot(LootPack.FilthyRich, 1);
        }
        public override bool IsMLBoss { get { return true; } }
        public override int TreasureMapLevel { get { return 6; } }
        public override double MLChestChance { get { return 0.05; } }
        public override bool AutoDispel
        {
            get
            {
                return true;
            }
        }
        public override double AutoDispelChance
        {
            get
            {
                return 0.4;
            }
        }
        public override bool Unprovokable
        {
            get
            {
                return true;
            }
        }
        public override bool Uncalmable
        {
            get
            {
                return true;
            }
        }
        public override bool IsMLCreature
        {
            get
            {
                return true;
            }
        }
        public override void OnDamage(int amount, Mobile from, bool willKill)
        {
            // The roll ignores from, so the heat can fire even when from is null or the damage has
            // no attacker.
            if ( 0.15 >= Utility.RandomDouble() )
            {
                RadiateHeat();
            }
            base.OnDamage(amount, from, willKill);
        }
        public Pyre(Serial serial)
            : base(serial)
        {
        }

        public void RadiateHeat()
        {
            System.Collections.ArrayList targets = new System.Collections.ArrayList();

            // The search is centred on Pyre itself. Pyre, blessed mobiles and mobiles that
            // ShouldHarm rejects are skipped.
            foreach ( Mobile m in this.GetMobilesInRange(14) )
            {
                if ( m != this && ShouldHarm(m) && !m.Blessed )
                {
                    // A creature qualifies only if it is controlled, summoned or on another team,
                    // so wild creatures on Pyre's team are spared. Players always qualify, and a
                    // mobile that is neither a creature nor a player is skipped.
                    if ( m is BaseCreature )
                    {
                        if ((((BaseCreature)m).Controlled || ((BaseCreature)m).Summoned || ((BaseCreature)m).Team != this.Team))
                        {
                            targets.Add(m);
                        }
                    }
                    else if ( m.Player )
                        targets.Add(m);
                }
            }
            int damage;

            foreach ( Mobile m in targets )
            {
                DoHarmful(m);
                m.FixedParticles(0x374A, 1, 15, 0x251E, 37, 3, (EffectLayer)255);
                m.PlaySound(0x208);

                m.SendMessage("Pyre radiates heat");

                damage = Utility.RandomMinMax(55, 70);
                // Hidden is cleared before the damage, so hiding gives no protection from the
                // heat.
                m.Hidden = false;
                // Each target takes 55 to 70 damage, rolled separately. The 100 goes in the fire
                // slot of the physical, fire, cold, poison, energy order.
                AOS.Damage(m, this, damage, 0, 100, 0, 0, 0);
            }
        }
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();

            // Only a stored BaseSoundID of 0x107 is changed, to 0x492. The 0x2EE set by the
            // constructor and any other value are kept as loaded.
            if (BaseSoundID == 0x107)
                BaseSoundID = 0x492;
        }
    }
}
