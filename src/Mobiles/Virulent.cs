/*
 * Defines a poison-heavy caster boss with lethal poison on hit, fixed loot and full bard immunity.
 * Its only logic is GetWeaponAbility; everything else is stat setup and property overrides.
 */
using System;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a Virulent corpse")]
    public class Virulent : BaseCreature
    {
        /// <summary>
        /// Random(3) gives three equally likely cases, and two of them return bleed attack. Bleed
        /// is therefore picked two thirds of the time and double strike one third.
        /// </summary>
        public override WeaponAbility GetWeaponAbility() { switch ( Utility.Random( 3 ) ) { case 0: return WeaponAbility.BleedAttack; case 1: return WeaponAbility.DoubleStrike; case 2: return WeaponAbility.BleedAttack; } return WeaponAbility.BleedAttack; }

        [Constructable]
        public Virulent()
            : base(AIType.AI_Mage, FightMode.Closest, 18, 1, 0.06, 0.09)
        {
            this.Name = "Virulent";
            this.Body = 11;
            this.Hue = 1175;
            this.BaseSoundID = 1170;

            this.SetStr(196, 220);
            // A range whose two ends are equal, such as 126 to 126, gives a fixed value.
            this.SetDex(126, 126);
            this.SetInt(286, 310);

            this.SetHits(740, 840);

            this.SetDamage(20, 30);

            // 80% of its weapon damage is poison.
            this.SetDamageType(ResistanceType.Physical, 20);
            this.SetDamageType(ResistanceType.Poison, 80);

            this.SetResistance(ResistanceType.Physical, 40, 50);
            this.SetResistance(ResistanceType.Fire, 40, 40);
            this.SetResistance(ResistanceType.Cold, 40, 40);
            this.SetResistance(ResistanceType.Poison, 90, 100);
            this.SetResistance(ResistanceType.Energy, 40, 40);

            this.SetSkill(SkillName.Anatomy, 88.3, 88.3);
            this.SetSkill(SkillName.Poisoning, 102.6, 102.6);
            this.SetSkill(SkillName.Meditation, 65.1, 80.0);
            this.SetSkill(SkillName.MagicResist, 90.3, 90.3);
            this.SetSkill(SkillName.Tactics, 109.2, 109.2);
            this.SetSkill(SkillName.Wrestling, 114.0, 114.0);
            this.SetSkill(SkillName.Magery, 104.0, 114.0);
            this.SetSkill(SkillName.EvalInt, 100.0, 124.0);

            this.Fame = 15000;
            this.Karma = -15000;

            this.VirtualArmor = 36;
        }

        public override void GenerateLoot()
        {
            AddLoot(LootPack.UltraRich,3);
            AddLoot(LootPack.FilthyRich,2);
        }

        public override bool IsMLBoss { get { return true; } }

        public override int TreasureMapLevel { get { return 6; } }

        public override double MLChestChance { get { return 0.05; } }

        #region Poison
        public override Poison PoisonImmune { get { return Poison.Lethal; } }

        /// <summary>
        /// Hits carry lethal poison, the same level it is immune to.
        /// </summary>
        public override Poison HitPoison
        {
            get
            {
                return Poison.Lethal;
            }
        }
        #endregion

        public override bool IsMLCreature { get { return true; } }

        #region base overrides
        public override bool BardImmune { get { return true; } }
        public override bool Unprovokable { get { return true; } }
        public override bool Uncalmable { get { return true; } }
        #endregion

        public Virulent(Serial serial)
            : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Only a version number is stored.
            writer.Write(0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();
        }
    }
}
