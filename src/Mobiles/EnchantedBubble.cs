/*
 * Defines a spawnable mage creature that lights its surroundings with a carried light source and
 * fights the closest target. Its stats, resistances and skills are rolled once in the constructor.
 * On death it may drop a minion key into the corpse, on top of the rich and average loot packs.
 * Serialization stores only a version number after the base data.
 */
using System;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a bubble corpse")]
    public class EnchantedBubble : BaseCreature
    {
        [Constructable]
        public EnchantedBubble()
            : base(AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4)
        {
            Name = "an enchanted bubble";
            Body = 58;
            Hue = 0x58;
            BaseSoundID = 466;
            SetStr(196, 225);
            SetDex(196, 225);
            SetInt(196, 225);

            SetHits(135, 167);

            SetDamage(10, 13);

            SetDamageType(ResistanceType.Physical, 50);
            SetDamageType(ResistanceType.Energy, 50);

            SetResistance(ResistanceType.Physical, 50, 70);
            SetResistance(ResistanceType.Fire, 50, 70);
            SetResistance(ResistanceType.Cold, 20, 40);
            SetResistance(ResistanceType.Poison, 20, 40);
            SetResistance(ResistanceType.Energy, 5, 10);

            SetSkill(SkillName.EvalInt, 50.0);
            SetSkill(SkillName.Magery, 50.0);
            SetSkill(SkillName.MagicResist, 10.0);
            SetSkill(SkillName.Tactics, 90.0);
            SetSkill(SkillName.Wrestling, 120.0);

            Fame = 4000;
            Karma = 0;

            VirtualArmor = 40;

            AddItem(new LightSource());
        }

        public override void OnDeath(Container c)
        {
            int Famount;
            // Utility.Random(30) returns 0 to 29, so the key drops with a 1 in 30 chance, and it
            // goes into the corpse before the base death handling runs.
            if (Utility.Random(30) == 0)
            {
                Item key;

                Famount = Utility.Random(1);
                key = new Items.MinionKey();

                c.DropItem(key);
            }
            base.OnDeath(c);
        }

        public override void GenerateLoot()
        {
            AddLoot(LootPack.Rich);
            AddLoot(LootPack.Average);
        }

        public EnchantedBubble(Serial serial)
            : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The version int is written after the base data, and Deserialize must read it back in
            // the same order for saves to load.
            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // Only version 0 exists, so the value read here is not used for any branching.
            int version = reader.ReadInt();
        }
    }
}
