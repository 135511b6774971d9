/*
 * Defines a spellcasting boss that summons undead followers when hurt and may drop a note on
 * death. OnDamage tops its followers back up to four live ones. GetLiveSpawns does the counting by
 * checking which entries of the spawns list are not deleted and still alive. The list lives only
 * in memory and is not serialized, so after a load it starts empty.
 */
using System;
using System.Collections;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a skeletal corpse")]
    public class MasterTheophilus : BaseCreature
    {
        /// <summary>
        /// Every follower ever summoned. Dead or deleted ones stay here and GetLiveSpawns skips
        /// them.
        /// </summary>
        ArrayList spawns = new ArrayList();
        [Constructable]
        public MasterTheophilus() : base(AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4)
        {
            Name = "Master Theophilus";
            Body = 125;
            BaseSoundID = 412;
            Hue = 0;

            SetStr(161, 189);
            SetDex(262, 301);
            SetInt(414, 448);

            SetStam(262, 301);
            SetMana(414, 448);

            SetHits(828, 874);

            SetDamage(15, 25);

            SetDamageType(ResistanceType.Physical, 100);

            SetResistance(ResistanceType.Physical, 55, 60);
            SetResistance(ResistanceType.Fire, 52, 60);
            SetResistance(ResistanceType.Cold, 52, 60);
            SetResistance(ResistanceType.Poison, 51, 58);
            SetResistance(ResistanceType.Energy, 51, 60);

            SetSkill(SkillName.EvalInt, 122.0, 134.5);
            SetSkill(SkillName.Meditation, 130.6, 133.3);
            SetSkill(SkillName.Necromancy, 70.0, 80.5);
            SetSkill(SkillName.SpiritSpeak, 100.6, 110.3);
            SetSkill(SkillName.Magery, 138.8, 140.2);
            SetSkill(SkillName.MagicResist, 129.2, 130.9);
            SetSkill(SkillName.Tactics, 113.6, 118.5);
            SetSkill(SkillName.Wrestling, 67.6, 104.2);

            Fame = 9500;
            Karma = -9500;

            VirtualArmor = 38;
            PackReg(3);
            PackNecroReg(3, 10);
        }

        public override void GenerateLoot()
        {
            AddLoot(LootPack.AosUltraRich);
            // The AosSuperBoss pack is added three times.
            AddLoot(LootPack.AosSuperBoss, 3);
            AddLoot(LootPack.HighScrolls);
            AddLoot(LootPack.Potions);
        }

        public override bool IsMLBoss { get { return true; } }

        public override int TreasureMapLevel { get { return 6; } }

        public override double MLChestChance { get { return 0.05; } }

        public override bool AutoDispel { get { return true; } }

        #region base overrides
        public override Poison PoisonImmune { get { return Poison.Greater; } }
        public override bool Unprovokable { get { return true; } }
        public override bool Uncalmable { get { return true; } }
        public override bool BleedImmune { get { return true; } }
        #endregion

        public override bool IsMLCreature { get { return true; } }

        public MasterTheophilus(Serial serial)
            : base(serial)
        {
        }

        public override void OnDeath(Container c)
        {
            // One death in four drops exactly one of the five notes, 5% each overall. Only when no
            // note drops is there a 10% roll for MiscNote, which gives it 0.75 × 0.1 = 7.5%
            // overall.
            if (Utility.Random(4) == 0)
            {
                switch (Utility.Random(5))
                {
                    case 0: c.DropItem(new CohennNote1()); break;
                    case 1: c.DropItem(new CohennNote2()); break;
                    case 2: c.DropItem(new CohennNote3()); break;
                    case 3: c.DropItem(new CohennNote4()); break;
                    case 4: c.DropItem(new CohennNote5()); break;
                }
            }
            else if (0.1 > Utility.RandomDouble())
            {
                c.DropItem(new MiscNote());
            }

            base.OnDeath(c);
        }

        public override void OnDamage(int amount, Mobile attacker, bool willKill)
        {
            // Summons only when the attacker is real and not itself, fewer than four followers are
            // alive, and a 25% roll passes. Each branch adds just enough to reach four: one Wraith
            // with 3 alive, a Spectre and a Bogle with 2, three creatures with 1, and four with 0.
            // GetLiveSpawns is recounted for each branch test.
            if (attacker != null && attacker != this && this.GetLiveSpawns() < 4 && 0.25 > Utility.RandomDouble())
            {
                Mobile creat;

                if (this.GetLiveSpawns() == 3)
                {
                    creat = new Wraith();
                    creat.MoveToWorld(this.Location, this.Map);
                    spawns.Add(creat);

                    attacker.SendMessage("Master Theophilus summons a group of followers");
                    // Only the last creature made in a branch gets the attacker as Combatant. The
                    // others are not given a target here.
                    creat.Combatant = attacker;
                }
                else if (this.GetLiveSpawns() == 2)
                {
                    creat = new Spectre();
                    creat.MoveToWorld(this.Location, this.Map);
                    spawns.Add(creat);

                    creat = new Bogle();
                    creat.MoveToWorld(this.Location, this.Map);
                    spawns.Add(creat);

                    attacker.SendMessage("Master Theophilus summons a group of followers");
                    creat.Combatant = attacker;
                }
                else if (this.GetLiveSpawns() == 1)
                {
                    creat = new Wraith();
                    creat.MoveToWorld(this.Location, this.Map);
                    spawns.Add(creat);

                    creat = new Spectre();
                    creat.MoveToWorld(this.Location, this.Map);
                    spawns.Add(creat);

                    creat = new Bogle();
                    creat.MoveToWorld(this.Location, this.Map);
                    spawns.Add(creat);

                    attacker.SendMessage("Master Theophilus summons a group of followers");
                    creat.Combatant = attacker;
                }
                else if (this.GetLiveSpawns() == 0)
                {
                    creat = new Bogle();
                    creat.MoveToWorld(this.Location, this.Map);
                    spawns.Add(creat);

                    creat = new Wraith();
                    creat.MoveToWorld(this.Location, this.Map);
                    spawns.Add(creat);

                    creat = new Spectre();
                    creat.MoveToWorld(this.Location, this.Map);
                    spawns.Add(creat);

                    creat = new Wraith();
                    creat.MoveToWorld(this.Location, this.Map);
                    spawns.Add(creat);

                    attacker.SendMessage("Master Theophilus summons a group of followers");
                    creat.Combatant = attacker;
                }
            }
            base.OnDamage(amount, attacker, willKill);
        }

        /// <summary>
        /// Counts list entries that are Mobiles, not deleted and alive. Any other entry adds
        /// nothing.
        /// </summary>
        private int GetLiveSpawns()
        {
            int liveSpawns = 0;
            for (int i = 0; i < spawns.Count; ++i)
            {
                Mobile m = spawns[i] as Mobile;

                if (m != null && !m.Deleted && m.Alive)
                {
                    liveSpawns++;
                }
            }
            return liveSpawns;
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Stores only a version number, so followers are not saved.
            writer.Write(0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();
        }
    }
}
