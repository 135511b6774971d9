/*
 * Defines Lady Jennifyr, a melee boss creature whose hits are 40 physical and 60 cold, with
 * several immunities and boss flags. Each damage event can do two independent things: an attacker
 * not using a ranged weapon takes half the damage back, and with a 40% chance nearby skeletal
 * undead of five listed types are turned on the attacker. On death the corpse may get one of five
 * numbered notes or, failing that, a general note. Its save data is the base record followed by a
 * version number.
 */
using System; 
using Server.Items; 


namespace Server.Mobiles 
{ 
	[CorpseName( "a skeletal corpse" )] 
    
	public class LadyJennifyr : BaseCreature 
	{ 
		[Constructable] 
		public LadyJennifyr() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 ) 
		{ 
			Name = "Lady Jennifyr";
            Body = 0x93; 
			Hue = 2411;
			BaseSoundID = 451;

            SetStr(211, 313);
            SetDex(93, 135);
            SetInt(45, 102);

            SetHits(1113, 1285);
            SetStam(93, 135);
            SetMana(45, 102);

            SetDamage(20, 50);

            SetDamageType(ResistanceType.Physical, 40);
            SetDamageType(ResistanceType.Cold, 60);

            SetResistance(ResistanceType.Physical, 58, 65);
            SetResistance(ResistanceType.Fire, 42, 49);
            SetResistance(ResistanceType.Cold, 71, 80);
            SetResistance(ResistanceType.Poison, 41, 50);
            SetResistance(ResistanceType.Energy, 50, 59);

            SetSkill(SkillName.Anatomy, 126.9, 137.5);
            SetSkill(SkillName.MagicResist, 102.4, 119.1);
            SetSkill(SkillName.Tactics, 128.0, 141.8);
            SetSkill(SkillName.Wrestling, 127.8, 137.4);

            Fame = 11000;
            Karma = -11000;

            VirtualArmor = 40; 
		} 

        public override bool IsMLBoss { get { return true; } }
        public override int TreasureMapLevel { get { return 6; } }
        public override double MLChestChance { get { return 0.05; } }
        public override bool BleedImmune
        {
            get
            {
                return true;
            }
        }
        public override bool AutoDispel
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
        public override bool IsMLCreature
        {
            get
            {
                return true;
            }
        }
        public override double BonusPetDamageScalar
        {
            get
            {
                return 6.0;
            }
        }
		public override void GenerateLoot() 
		{ 
            AddLoot(LootPack.AosUltraRich);
            AddLoot( LootPack.AosSuperBoss, 3 ); 
        } 

		public LadyJennifyr( Serial serial ) : base( serial ) 
		{ 
		}

        public override void OnDamage( int amount, Mobile attacker, bool willKill )
        {
            // Attackers wielding a BaseRanged weapon, dead attackers and a null attacker are
            // spared the reflection.
            if ( attacker != null && attacker.Alive && !(attacker.Weapon is BaseRanged) )
            {
                // The cast truncates toward zero, so 15 damage reflects 7 and 1 damage reflects 0.
                int Damage = (int)(amount * 0.5);
                AOS.Damage(attacker, this, Damage, false, 0, 0, 0, 0, 0, 0, 100, false);
            }
            // Rolled separately from the reflection above, so a single hit can both reflect damage
            // and call minions.
            if ( attacker != null && 0.4 >= Utility.RandomDouble() )
            {
                attacker.SendMessage( "Lady Jennifyr calls her bone minions to pursue you" );
                // Only mobiles within 15 tiles of Lady Jennifyr that are one of the five listed
                // types are retargeted. Each one has its Combatant replaced even if it was already
                // fighting someone else.
                foreach (Mobile m in this.GetMobilesInRange(15))
                {
                    if (m is SkeletalKnight || m is Skeleton || m is BoneKnight || m is BoneMagi || m is SkeletalMage)
                    {
                        m.Combatant = attacker;
                    }
                }
            }
            base.OnDamage( amount, attacker, willKill );
        }

        public override void OnDeath( Container c )
        {
            // One kill in four gets a numbered note picked evenly from five, with the default
            // branch covering the fifth value, 4. The 10% roll below runs only when this one
            // fails, so a MiscNote comes in about 0.75 × 0.10 = 7.5% of kills.
            if ( Utility.Random( 4 ) == 0 )
            {
                Item drop;
                switch ( Utility.Random( 5 ))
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
            else if ( 0.10 > Utility.RandomDouble() )
            {
                c.DropItem(new MiscNote());
            }
            base.OnDeath( c );
        }

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 

			// Version 0 follows the base data, and Deserialize must read it in the same place.
			writer.Write( (int) 0 ); 
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 

			int version = reader.ReadInt(); 
		} 
	} 
} 
