/*
 * Defines Silk, a melee boss creature with mostly fixed stats and skills, purely physical hits
 * that carry lethal poison, and immunity to lethal poison. It packs spider silk and two greater
 * poison potions at construction, and it draws loot from the FilthyRich pack. Its weapon ability
 * is picked at random on each request, with paralysing blow favoured. The save record is the base
 * data plus a version number.
 */
using System; 
using Server; 
using Server.Items; 
using Server.Mobiles; 

namespace Server.Mobiles 
{ 
	[CorpseName( "a silk corpse" )] 
	public class Silk : BaseCreature 
	{ 
		[Constructable] 
		public Silk() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 ) 
		{ 
			Name = "Silk"; 
			Body = 0x9d; 
			Hue = 1150; 
			BaseSoundID = 904;

            // Single-value calls such as SetStr(112) set the stat to that exact value instead of
            // rolling it within a range.
            SetStr(112);
            SetDex(111, 121);
            SetInt(70, 92);

            SetHits(290, 370);
            SetStam(111, 121);
            SetMana(70, 92);

            SetDamage(11, 22);

            SetDamageType(ResistanceType.Physical, 100);

            SetResistance(ResistanceType.Physical, 50);
            SetResistance(ResistanceType.Fire, 34);
            SetResistance(ResistanceType.Cold, 36);
            SetResistance(ResistanceType.Poison, 80);
            SetResistance(ResistanceType.Energy, 38);

            SetSkill(SkillName.Anatomy, 71.2);
            SetSkill(SkillName.Poisoning, 97.5);
            SetSkill(SkillName.MagicResist, 95.1);
            SetSkill(SkillName.Tactics, 104.6);
            SetSkill(SkillName.Wrestling, 122.4);

            Fame = 3500;
            Karma = -3500;

            VirtualArmor = 32;

            // The 15 units of silk and both potions are packed once, at construction.
            PackItem( new SpidersSilk( 15 ) );
            PackItem(new GreaterPoisonPotion());
            PackItem(new GreaterPoisonPotion());
		} 

		public override void GenerateLoot() 
		{ 
			AddLoot( LootPack.FilthyRich, 2 ); 
		} 
        public override bool IsMLBoss { get { return true; } }
        public override int TreasureMapLevel { get { return 6; } }
        public override double MLChestChance { get { return 0.05; } }
        public override FoodType FavoriteFood 
		{ 
			get { return FoodType.Meat; } 
		} 

        public override Poison PoisonImmune
        {
            get
            {
                return Poison.Lethal;
            }
        }
        public override Poison HitPoison
        {
            get
            {
                return Poison.Lethal;
            }
        }
        public override bool IsMLCreature
        {
            get
            {
                return true;
            }
        }
		public Silk( Serial serial ) : base( serial ) 
		{ 
		} 

        public override WeaponAbility GetWeaponAbility()
        {
            // Random(6) gives 0 to 5. Values 0 and 5 return DoubleStrike and 1 to 4 return
            // ParalyzingBlow, so paralysing blow comes up two times in three.
            switch (Utility.Random(6))
            {
                case 0: return WeaponAbility.DoubleStrike;
                case 1: return WeaponAbility.ParalyzingBlow;
                case 2: return WeaponAbility.ParalyzingBlow;
                case 3: return WeaponAbility.ParalyzingBlow;
                case 4: return WeaponAbility.ParalyzingBlow;
                case 5: return WeaponAbility.DoubleStrike;
                default: return WeaponAbility.DoubleStrike;
            }
        }

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 

			// Version 0 follows the base data, and Deserialize must read it back in the same
			// order.
			writer.Write( (int) 0 ); 
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 

			int version = reader.ReadInt(); 
		} 
	} 
}
