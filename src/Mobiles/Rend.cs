/*
 * Defines an untamable boss mount with a breath attack that sometimes turns on the master of a pet
 * or summon that hurts it. GetWeaponAbility picks its special move each time it is asked. OnDamage
 * may switch its target from the attacking creature to that creature's master.
 */
using System;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a Rend corpse")]
    public class Rend : BaseMount
    {
        /// <summary>
        /// Random(2) gives 0 or 1, so bleed attack and paralyzing blow each come up half the time.
        /// </summary>
        public override WeaponAbility GetWeaponAbility() { switch ( Utility.Random( 2 ) ) { case 0: return WeaponAbility.BleedAttack; case 1: return WeaponAbility.ParalyzingBlow; } return WeaponAbility.BleedAttack; }

        /// <summary>
        /// The default constructor passes the name "Rend" to the named constructor, which does all
        /// the setup.
        /// </summary>
        [Constructable]
        public Rend()
            : this("Rend")
        {
        }

        [Constructable]
        public Rend(string name)
            : base(name, 276, 0x3E90, AIType.AI_Melee, FightMode.Closest, 10, 1, 0.1, 0.3)
        {
            BaseSoundID = 362;
            Hue = 1175;
            SetStr(1270, 1325);
            SetDex(360, 400);
            SetInt(600, 700);

            SetHits(5200, 6000);
            SetStam(360, 400);
            SetMana(640, 700);

            SetDamage(22, 28);

            SetDamageType(ResistanceType.Physical, 100);

            SetResistance(ResistanceType.Physical, 75, 85);
            SetResistance(ResistanceType.Fire, 81, 94);
            SetResistance(ResistanceType.Cold, 46, 55);
            SetResistance(ResistanceType.Poison, 35, 44);
            SetResistance(ResistanceType.Energy, 45, 52);

            SetSkill(SkillName.MagicResist, 90.9, 105.6);
            SetSkill(SkillName.Anatomy, 66.6, 72.0);
            SetSkill(SkillName.Tactics, 133.4, 141.4);
            SetSkill(SkillName.Wrestling, 136.3, 150.0);

            Fame = 27000;
            Karma = -27000;

            VirtualArmor = 60;

            // Although it is a mount type, it cannot be tamed.
            Tamable = false;
        }

        public override void GenerateLoot()
        {
            AddLoot(LootPack.UltraRich, 2);
            AddLoot(LootPack.FilthyRich, 5);
            AddLoot(LootPack.Average, 5);
            PackSWScroll(2);
        }

        public override bool IsMLBoss { get { return true; } }
        public override int TreasureMapLevel { get { return 6; } }
        public override double MLChestChance { get { return 0.05; } }

        #region Breath
        public override bool HasBreath { get { return true; } }
        public override double BreathDamageScalar { get { return 0.06; } }
        #endregion

        public override bool ReacquireOnMovement { get { return true; } }

        public override int Meat { get { return 6; } }
        public override int Hides { get { return 15; } }
        public override int Scales { get { return 3; } }
        public override HideType HideType { get { return HideType.Barbed; } }
        public override FoodType FavoriteFood { get { return FoodType.Meat; } }
        public override bool StatLossAfterTame { get { return true; } }
        public override bool IsMLCreature { get { return true; } }

        public override bool AutoDispel { get { return true; } }
        /// <summary>
        /// Auto-dispel is on, with a 0.2 chance setting.
        /// </summary>
        public override double AutoDispelChance { get { return 0.2; } }

        #region base overrides
        public override bool Unprovokable { get { return true; } }
        public override bool Uncalmable { get { return true; } }
        public override Poison PoisonImmune { get { return Poison.Greater; } }
        #endregion

        public Rend(Serial serial)
            : base(serial)
        {
        }

        public override void OnDamage(int amount, Mobile attacker, bool willKill)
        {
            // On 20% of hits from a BaseCreature, Rend retargets that creature's master. The
            // control master is chosen if set, and the summon master only when there is no control
            // master. If neither is set, or the attacker is not a creature, the target stays the
            // same.
            if (attacker != null && attacker is BaseCreature && Utility.RandomDouble() <= 0.2)
            {
                if (((BaseCreature)attacker).ControlMaster != null)
                {
                    Combatant = ((BaseCreature)attacker).ControlMaster;
                }
                else if (((BaseCreature)attacker).SummonMaster != null)
                {
                    Combatant = ((BaseCreature)attacker).SummonMaster;
                }
            }

            base.OnDamage(amount, attacker, willKill);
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
