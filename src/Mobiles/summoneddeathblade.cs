/*
 * Defines a summoned melee creature that cannot be dispelled, with very high stats, raised skill
 * caps and an immovable vaporizer item. GetWeaponAbility picks whirlwind attack most of the time.
 * It takes five control slots and is marked as unable to take part in PvP.
 */
using System;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a summoned death blade corpse")]
    public class summoneddeathblade : BaseCreature
    {
        /// <summary>
        /// Reports itself as not dispellable.
        /// </summary>
        public override bool IsDispellable { get { return false; } }

        /// <summary>
        /// Random(5) gives 0 to 4. Only 1 returns armor ignore, a 20% chance; 0 and the default
        /// branch give whirlwind attack the other 80%.
        /// </summary>
        public override WeaponAbility GetWeaponAbility() { switch ( Utility.Random( 5 ) ) { case 0: return WeaponAbility.WhirlwindAttack; case 1: return WeaponAbility.ArmorIgnore; default: return WeaponAbility.WhirlwindAttack; } }

        [Constructable]
        public summoneddeathblade()
            : base(AIType.AI_Melee, FightMode.Closest, 10, 1, 0.04, 0.04)
        {
            this.Name = "a summoned death blade";
            this.BodyValue = 0x23E;

            this.Hue = 20;

            // A perception range of 80 replaces the 10 passed to the base constructor.
            this.RangePerception = 80;
            this.RangeHome = 50;

            this.SetStr(1000);
            this.SetDex(1000);
            this.SetInt(1000);

            this.SetHits(1000);
            this.SetStam(1000);
            this.SetMana(1000);

            this.SetDamage(10, 25);

            this.SetDamageType(ResistanceType.Physical, 100);

            this.SetResistance(ResistanceType.Physical, 100);
            this.SetResistance(ResistanceType.Fire, 60);
            this.SetResistance(ResistanceType.Cold, 60);
            this.SetResistance(ResistanceType.Poison, 60);
            this.SetResistance(ResistanceType.Energy, 20);

            // The total skill cap is raised, and the Wrestling, Tactics and Anatomy caps are set
            // to 250 before SetSkill runs. This lets those three skills hold values between 200
            // and 250.
            this.SkillsCap = 50000;

            this.Skills[SkillName.Wrestling].Cap = 250.0;
            this.Skills[SkillName.Tactics].Cap = 250.0;
            this.Skills[SkillName.Anatomy].Cap = 250.0;

            this.SetSkill(SkillName.MagicResist, 100.0);
            this.SetSkill(SkillName.Tactics, 200.0, 250.0);
            this.SetSkill(SkillName.Anatomy, 200.0, 250.0);
            this.SetSkill(SkillName.Swords, 200.0, 250.0);
            this.SetSkill(SkillName.Wrestling, 200.0, 250.0);

            this.Fame = 500000;
            this.Karma = -1000000;

            this.VirtualArmor = 40;
            this.ControlSlots = 5;

            // The vaporizer is made immovable before it is added to the creature's items.
            vaporizer v = new vaporizer();
            v.Movable = false;
            this.AddItem(v);
        }

        public override bool BleedImmune { get { return true; } }
        public override Poison PoisonImmune { get { return Poison.Lethal; } }
        public override bool CantPVP { get { return true; } }

        public override int GetAngerSound()
        {
            return 0x23A;
        }

        public override int GetAttackSound()
        {
            return 0x3B8;
        }

        public override int GetHurtSound()
        {
            return 0x23A;
        }


        public summoneddeathblade(Serial serial)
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
