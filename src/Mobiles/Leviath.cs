/*
 * Defines a sea boss that casts as a mage, breathes a mixed physical and cold attack, and uses
 * Disarm as its weapon ability. The constructor rolls its stats, resistances and skills from fixed
 * ranges. The property overrides tune the breath, dispel and pet-damage behaviour that the base
 * creature code reads. On death there is a one-in-three chance that a LeviathKey is put in the
 * corpse before the base death handling runs. Serialization writes only a version number after the
 * base data.
 */
using System;
using Server.Items;
using Server.Mobiles;
using Server.Network;
using Server.Regions;
using Server.Spells;
using Server.Spells.Seventh;
using Server.Spells.Ninjitsu;
using Server.Spells.Necromancy;
using Server.Spells.Spellweaving;
using Server.Spells.Fifth;

namespace Server.Mobiles
{
    [CorpseName("a leviath corpse")]
    public class Leviath : BaseCreature
	{
		public override WeaponAbility GetWeaponAbility()
		{
			return WeaponAbility.Disarm;
		}

		[Constructable]
        public Leviath()
            : base(AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4)
		{
            Name = "Leviath";
            Body = 150;
            BaseSoundID = 353;

            Hue = 1154;

            SetStr(1000);
            SetDex(501, 520);
            SetInt(501, 515);

            SetMana(1000);

            SetHits(2500);

            SetDamage(25, 30);

            // The melee damage split is 70% physical and 30% cold, summing to 100.
            SetDamageType(ResistanceType.Physical, 70);
            SetDamageType(ResistanceType.Cold, 30);

            SetResistance(ResistanceType.Physical, 55, 65);
            SetResistance(ResistanceType.Fire, 45, 55);
            SetResistance(ResistanceType.Cold, 45, 55);
            SetResistance(ResistanceType.Poison, 35, 45);
            SetResistance(ResistanceType.Energy, 15, 25);

            SetSkill(SkillName.EvalInt, 103.5, 110.5);
            SetSkill(SkillName.Magery, 103.5, 110.5);
            SetSkill(SkillName.Meditation, 107.5, 117.5);
            SetSkill(SkillName.MagicResist, 107.5, 117.5);
            SetSkill(SkillName.Tactics, 107.5, 108.5);
            SetSkill(SkillName.Wrestling, 107.5, 117.5);

			Fame = 10000;
            Karma = -10000;
            VirtualArmor = 50;

			// CanSwim allows movement over water, while CantWalk left false keeps normal land
			// movement.
			CanSwim = true;
            CantWalk = false;
		}

        public override void OnDeath(Container c)
        {
            // Utility.Random(3) yields 0, 1 or 2, so the key drops on one death in three.
            if (Utility.Random(3) == 0)
            {
                Item i;
                int Rand = Utility.Random(1);
                i = new LeviathKey();
                c.DropItem(i);
            }

            // The key is placed in the corpse container before the base death logic runs.
            base.OnDeath(c);
        }
        public override void GenerateLoot()
        {
            AddLoot(LootPack.FilthyRich, 2);
            AddLoot(LootPack.Rich, 2);

        }

        public override bool ReacquireOnMovement{ get{ return true; } }
        public override bool HasBreath{ get{ return true; } }
        /// <summary>
        /// The breath uses the same 70/30 physical and cold split as melee, with the fire share set
        /// to zero.
        /// </summary>
        public override int BreathPhysicalDamage{ get{ return 70; } }
        public override int BreathColdDamage{ get{ return 30; } }
        public override int BreathFireDamage { get { return 0; } }
        public override int BreathEffectHue{ get{ return 0x1ED; } }
        public override double BreathDamageScalar{ get{ return 0.07; } }
        /// <summary>
        /// Breath timing is bounded by these two delays in seconds, 11.5 to 19.5.
        /// </summary>
        public override double BreathMinDelay{ get{ return 11.5; } }
        public override double BreathMaxDelay{ get{ return 19.5; } }
        public override double BonusPetDamageScalar{ get{ return 1.0; } }
        public override bool CantbeSupreme { get { return true; } }
        public override bool Unprovokable { get { return true; } }
        public override bool Uncalmable { get { return true; } }
        public override bool IsMLCreature { get { return true; } }
        public override bool IsMLBoss { get { return true; } }
        public override bool AutoDispel { get { return true; } }
        public override double AutoDispelChance { get { return 0.4; } }
        public Leviath( Serial serial ) : base( serial )
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Version 0 carries no extra fields, and Deserialize must read this same int to stay
            // aligned.
            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // Reads back the version int written by Serialize; no fields follow it.
            int version = reader.ReadInt();
        }
    }
}
