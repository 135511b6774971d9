/*
 * Defines a fixed-stat demon knight with a random name from the demon knight list. It has no loot,
 * sounds or combat hooks of its own: only stats, dispel values, bard settings and immunities.
 * Every instance has the same numbers because each stat is set to a single value.
 */
using System;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a summoned daemon knight corpse")]
    public class SummonedDemonKnight : BaseCreature
    {
        /// <summary>
        /// Static, so one value is shared by every instance.
        /// </summary>
        public static DateTime LastSummon;

        /// <summary>
        /// Dispel difficulty of 150 with a focus of 45.
        /// </summary>
        public override double DispelDifficulty { get { return 150.0; } }
        public override double DispelFocus { get { return 45.0; } }

        public override bool CantPVP { get { return true; } }

        /// <summary>
        /// Static, so this flag is shared by all instances.
        /// </summary>
        private static bool m_InHere = false;

        [Constructable]
        public SummonedDemonKnight()
            : base(AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4)
        {
            // The name is drawn at random, so instances can differ, while the title is the same
            // for all.
            this.Name = NameList.RandomName("demon knight");
            this.Title = "the Dark Father";
            Body = 318;
            BaseSoundID = 357;

            SetStr(500);
            SetDex(100);
            SetInt(1000);
            SetHits(30000);
            SetMana(5000);

            SetDamage(17, 21);

            // Damage is split evenly, 20% to each of the five types.
            SetDamageType(ResistanceType.Physical, 20);
            SetDamageType(ResistanceType.Fire, 20);
            SetDamageType(ResistanceType.Cold, 20);
            SetDamageType(ResistanceType.Poison, 20);
            SetDamageType(ResistanceType.Energy, 20);

            SetResistance(ResistanceType.Physical, 30);
            SetResistance(ResistanceType.Fire, 30);
            SetResistance(ResistanceType.Cold, 30);
            SetResistance(ResistanceType.Poison, 30);
            SetResistance(ResistanceType.Energy, 30);

            SetSkill(SkillName.EvalInt, 100);
            SetSkill(SkillName.Magery, 100);
            SetSkill(SkillName.Meditation, 120);
            SetSkill(SkillName.MagicResist, 150);
            SetSkill(SkillName.Tactics, 100);
            SetSkill(SkillName.Wrestling, 120);

            ControlSlots = 4;

            VirtualArmor = 64;
        }

        /// <summary>
        /// Bard settings depend on Core.SE. Without it the knight is fully bard immune. With it,
        /// that blanket immunity is off, but provoke and calm stay blocked by the next two
        /// properties.
        /// </summary>
        public override bool BardImmune
        {
            get { return !Core.SE; }
        }

        public override bool Unprovokable
        {
            get { return Core.SE; }
        }

        public override bool Uncalmable
        {
            get { return Core.SE; }
        }

        public override Poison PoisonImmune
        {
            get { return Poison.Deadly; }
        }

        public SummonedDemonKnight(Serial serial)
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
