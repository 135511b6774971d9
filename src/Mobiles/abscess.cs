/*
 * Defines abscess, a melee boss creature with very high hit points, a breath attack and a fixed
 * double-strike weapon ability. Its damage is 60 physical with 10 each of cold, poison, energy and
 * fire. At construction it packs a greater poison potion and, about half the time, a random
 * talisman. Its save record is the base data plus a version number.
 */
using Server;
using Server.Items;
using Server.Mobiles;

namespace Server.Mobiles
{
    [CorpseName("an abscess corpse")]
    public class abscess : BaseCreature
    {
        public override WeaponAbility GetWeaponAbility()
        {
            return WeaponAbility.DoubleStrike;
        }

        [Constructable]
        public abscess()
            : base(AIType.AI_Melee, FightMode.Closest, 10, 1, 0.15, 0.18)
        {
            Name = "Abscess";
            Body = 265;
            Hue = 2301;
            BaseSoundID = 0x16A;

            SetStr(845, 870);
            SetDex(130, 140);
            SetInt(120, 130);
            // Hits are rolled between 7470 and 7540, far above the strength range of 845 to 870.
            SetHits(7470, 7540);
            SetMana(120, 130);
            SetStam(130, 150);

            SetDamage(11, 16);

            // The five shares sum to 100: 60 + 4 × 10.
            SetDamageType(ResistanceType.Physical, 60);
            SetDamageType(ResistanceType.Cold, 10);
            SetDamageType(ResistanceType.Poison, 10);
            SetDamageType(ResistanceType.Energy, 10);
            SetDamageType(ResistanceType.Fire, 10);

            SetResistance(ResistanceType.Physical, 66, 74);
            SetResistance(ResistanceType.Fire, 70, 80);
            SetResistance(ResistanceType.Cold, 26, 31);
            SetResistance(ResistanceType.Poison, 37, 45);
            SetResistance(ResistanceType.Energy, 37, 44);

            SetSkill(SkillName.MagicResist, 102.9, 119.0);
            SetSkill(SkillName.Tactics, 121.0, 130.5);
            SetSkill(SkillName.Anatomy, 91.8, 94.3);
            SetSkill(SkillName.Wrestling, 132.3, 143.8);

            Fame = 15000;
            Karma = -15000;

            VirtualArmor = 18;
            PackItem( new GreaterPoisonPotion( ) );

            // RandomDouble falls below 0.5 about half the time, so roughly one abscess in two
            // carries a talisman. The roll happens once, at construction, and is not repeated on
            // load.
            if( 0.5 > Utility.RandomDouble() )
                PackItem(new RandomTalisman());
        }
        public override void GenerateLoot()
        {
            // Only the SuperBoss pack is added, once.
            AddLoot(LootPack.SuperBoss, 1);
        }
        public override bool IsMLBoss { get { return true; } }
        public override int TreasureMapLevel { get { return 6; } }
        public override double MLChestChance { get { return 0.05; } }
        public override bool HasBreath
        {
            get
            {
                return true;
            }
        }
        public override double BreathDamageScalar
        {
            get
            {
                return 0.04;
            }
        }
        public override int breathtargets
        {
            get
            {
                return 5;
            }
        }
        public override bool IsMLCreature
        {
            get
            {
                return true;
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
        public abscess(Serial serial)
            : base(serial)
        {
        }
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Version 0 is written after the base data, and Deserialize reads it at that same
            // point; new fields go after it under a higher version.
            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
