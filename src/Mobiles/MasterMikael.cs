/*
 * Defines Master Mikael, a spellcasting boss creature using AI_Super with Magery, Necromancy and
 * related skills, plus a pack of regular and necromancy reagents. Its stats and resistances are
 * rolled within set ranges at construction, and its loot adds high scrolls and potions to two boss
 * packs. On death the corpse may receive one of five numbered notes or a general note, using the
 * same odds as Lady Jennifyr. The saved record is the base data plus a version number.
 */
using System; 
using Server; 
using Server.Items; 
using Server.Mobiles; 

namespace Server.Mobiles 
{ 
	[CorpseName( "a skeletal corpse" )] 
	public class MasterMikael : BaseCreature 
	{ 
		[Constructable] 
		public MasterMikael() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.15, 0.18 ) 
		{ 
			Name = "Master Mikael"; 
			Body = 0x94; 
			Hue = 2410; 
			BaseSoundID = 451;

            SetStr(80, 126);
            SetDex(64, 103);
            SetInt(225, 252);
            SetStam(68, 103);
            SetMana(225, 282);
            SetHits(783, 1014);

            SetDamage(10, 20);

            SetDamageType(ResistanceType.Physical, 100);

            SetResistance(ResistanceType.Physical, 56, 60);
            SetResistance(ResistanceType.Fire, 40, 50);
            SetResistance(ResistanceType.Cold, 72, 76);
            SetResistance(ResistanceType.Poison, 42, 50);
            SetResistance(ResistanceType.Energy, 51, 60);

            SetSkill(SkillName.EvalInt, 97.0, 107.8);
            SetSkill(SkillName.Magery, 96.3, 107.6);
            SetSkill(SkillName.Necromancy, 97.0, 107.8);
            SetSkill(SkillName.SpiritSpeak, 96.3, 107.6);
            SetSkill(SkillName.MagicResist, 90.9, 106.3);
            SetSkill(SkillName.Tactics, 78.3, 94.3);
            SetSkill(SkillName.Wrestling, 78.3, 87.3);

            Fame = 10000;
            Karma = -10000;
			 
			VirtualArmor = 38; 

            // The reagents are packed at construction rather than in GenerateLoot, so every Master
            // Mikael carries them from the moment it exists.
            PackReg(3);
            PackNecroReg(3, 10);
		} 

		public override void GenerateLoot() 
		{ 
            AddLoot(LootPack.AosUltraRich);
            AddLoot(LootPack.AosSuperBoss, 2);
            AddLoot( LootPack.HighScrolls ); 
            AddLoot( LootPack.Potions ); 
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
        public override Poison PoisonImmune
        {
            get
            {
                return Poison.Greater;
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
        public override bool BleedImmune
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
		public MasterMikael( Serial serial ) : base( serial ) 
		{ 
		} 

        public override void OnDeath(Container c)
        {
            // Random(4) == 0 gives a 25% chance. Random(5) then maps 0–3 to notes 1–4, and 4 falls
            // to the default for note 5, so each note comes in about 5% of kills.
            if (Utility.Random(4) == 0)
            {
                Item drop;
                switch (Utility.Random(5))
                {
                    case 0: drop = new CohennNote1();
                        break;
                    case 1: drop = new CohennNote2();
                        break;
                    case 2: drop = new CohennNote3();
                        break;
                    case 3: drop = new CohennNote4();
                        break;
                    default: drop = new CohennNote5();
                        break;
                }
                c.DropItem(drop);
            }
            else if (0.10 > Utility.RandomDouble())
            {
                c.DropItem(new MiscNote());
            }
            base.OnDeath(c);
        }

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 

			// Version 0 follows the base data, and Deserialize must read it in the same order; a
			// new field needs a higher version written after it.
			writer.Write( (int) 0 ); 
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 

			int version = reader.ReadInt(); 
		} 
	} 
} 
