/*
 * Defines Lurg, a boss creature using AI_Super with fixed anger, idle, attack, hurt and death
 * sounds, a crushing-blow weapon ability and a pack of bandages. Its stats, resistances and skills
 * are rolled within set ranges at construction, and its carcass yields meat and spined hides. When
 * an attacker more than two tiles away strikes it in melee, it sets every Troglodyte within 30
 * tiles to fight that attacker. The saved record is the base data followed by a version number.
 */
using Server;
using Server.Items;
using Server.Mobiles;

namespace Server.Mobiles
{
    [CorpseName("a lurg corpse")]
    public class Lurg : BaseCreature
    {
        [Constructable]
        public Lurg() : base(AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4)
        {
            Name = "Lurg";
            Body = 267;

            Hue = 2406;

            SetStr(584, 625);
            SetDex(163, 176);
            SetInt(102, 106);

            SetHits(3034, 3189);
            SetDamage(42, 50);

            SetDamageType(ResistanceType.Physical, 100);

            SetResistance(ResistanceType.Physical, 50, 53);
            SetResistance(ResistanceType.Fire, 45, 47);
            SetResistance(ResistanceType.Cold, 56, 57);
            SetResistance(ResistanceType.Poison, 50, 60);
            SetResistance(ResistanceType.Energy, 41, 54);

            SetSkill(SkillName.MagicResist, 72.9, 87.6);
            SetSkill(SkillName.Tactics, 40.0, 60.5);
            SetSkill(SkillName.Wrestling, 122.7, 130.5);
            SetSkill(SkillName.Healing, 93.6, 99.6);
            SetSkill(SkillName.Anatomy, 110.5, 124.0);

            Fame = 21000;
            Karma = -21000;

            VirtualArmor = 50;

			// The bandage count is rolled once at construction, from 13 to 23 inclusive.
			PackItem( new Bandage( Utility.RandomMinMax( 13, 23 ) ) );
        }

        public override int GetAngerSound()
        {
            return 1440;
        }

        public override int GetIdleSound()
        {
            return 1439;
        }

        public override int GetAttackSound()
        {
            return 1438;
        }

        public override int GetHurtSound()
        {
            return 1441;
        }

        public override int GetDeathSound()
        {
            return 1437;
        }
        public override void GenerateLoot()
        {
            AddLoot(LootPack.UltraRich, 3);
            AddLoot(LootPack.FilthyRich);
        }
        public override bool IsMLBoss { get { return true; } }
        public override int TreasureMapLevel { get { return 6; } }
        public override double MLChestChance { get { return 0.05; } }
        public override Poison PoisonImmune
        {
            get
            {
                return Poison.Regular;
            }
        }
        public override int Meat
        {
            get
            {
                return 5;
            }
        }
        public override int Hides
        {
            get
            {
                return 10;
            }
        }
        public override HideType HideType
        {
            get
            {
                return HideType.Spined;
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
        public Lurg(Serial serial)
            : base(serial)
        {
        }
        public override void OnGotMeleeAttack(Mobile attacker)
        {
            // The base handler runs first and the summoning check comes after it. An attacker
            // standing adjacent or exactly two tiles away triggers nothing.
            base.OnGotMeleeAttack(attacker);
            if ( !attacker.InRange(this, 2) )
            {
                // The 30-tile range is measured from Lurg. Each Troglodyte found has its Combatant
                // replaced, even if it was already fighting someone else.
                foreach (Mobile m in this.GetMobilesInRange(30))
                {
                    if (m is Troglodyte)
                    {
                        m.Combatant = attacker;
                    }
                }
            }
        }

        public override WeaponAbility GetWeaponAbility()
        {
            // The same ability is returned on every call, with no random choice.
            return WeaponAbility.CrushingBlow;
        }
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Version 0 is written after the base data, and Deserialize reads it back at that same
            // point; new fields belong after it under a higher version.
            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
