/*
 * Defines a hostile human swordsman that spawns with a random sex, a hued set of worn clothing and
 * armor, random hair and fixed stat ranges. The constructor sets Female first because both the
 * body choice and the facial-hair step depend on it. Its overrides fix the weapon special, the
 * loot packs, poison immunity, and immunity to provoking and calming.
 */
using Server.Network;
using Server.Items;
using Server.Misc;

namespace Server.Mobiles
{
	public class BlackOrderThief : BaseCreature
	{ 
		/// <summary>
		/// Always reports ShadowStrike as its weapon special, whatever weapon it holds.
		/// </summary>
		public override WeaponAbility GetWeaponAbility()
		{
			return WeaponAbility.ShadowStrike;
		}	

        [Constructable]
        public BlackOrderThief() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.24 )
		{
          Name ="Black Order Thief of the Tiger Claw Sect";
		  Hue = Utility.RandomSkinHue();

			// The assignment inside the condition both stores the random sex and picks the body:
			// 401 when female, 400 when male.
			if ( Female = Utility.RandomBool() )
			{
				Body = 401;
			}
			else
			{
				Body = 400;
			}

			Wakizashi wakizashi = new Wakizashi();

			JinBaori legionjin = new JinBaori();
            legionjin.Hue = 1156;

			LightPlateJingasa legionjingasa = new LightPlateJingasa();
            legionjingasa.Hue = 697;		

			FancyShirt legionshirt = new FancyShirt();
            legionshirt.Hue = 697;

			StuddedGloves legionGLOVES = new StuddedGloves();
            legionGLOVES.Hue = 1156;		

			LeatherNinjaPants legionPants = new LeatherNinjaPants();
            legionPants.Hue = 697;

			Waraji legionwaraji = new Waraji();
            legionwaraji.Hue = 697;

			AddItem( wakizashi );
            AddItem( legionjin );
            AddItem( legionjingasa );
            AddItem( legionshirt );
            AddItem( legionGLOVES );
            AddItem( legionPants );
			AddItem( legionwaraji );
			
            SetStr( 426, 475 );
			SetDex( 231, 245 );
			SetInt( 201, 210 );

			SetHits( 421, 500);
			
			SetMana( 201, 210 );

			SetDamage( 10, 30 );
			 
            SetResistance( ResistanceType.Physical, 55, 75 );
			SetResistance( ResistanceType.Fire, 50, 60 );
			SetResistance( ResistanceType.Cold, 25, 45 );
			SetResistance( ResistanceType.Poison, 55, 65 );
			SetResistance( ResistanceType.Energy, 35, 65 );

			SetSkill( SkillName.Anatomy, 105.0, 120.0 );
			SetSkill( SkillName.MagicResist, 80.0, 100.0 );
			SetSkill( SkillName.Tactics, 115.0, 130.0 );
			SetSkill( SkillName.Wrestling, 95.0, 120.0 );
			SetSkill( SkillName.Swords, 120.0, 135.0 );
			SetSkill( SkillName.Ninjitsu, 120.0, 135.0 );
            SetSkill( SkillName.Hiding, 180.0, 190.0 );
            SetSkill( SkillName.Stealth, 180.0, 190.0 ); 
			SetSkill( SkillName.Meditation, 90.1, 110.2 );
			SetSkill( SkillName.Focus, 100.1, 115.2 );
			
			Fame = 9000;
			Karma = -9000;
			

				// The bow goes into the backpack through PackItem rather than being equipped like
				// the wakizashi and clothing.
				PackItem( new BigBowOfYew() );
				
				// Head hair is one of seven graphics in one of three hues, for either sex.
				Item hair = new Item( Utility.RandomList( 0x203B, 0x203C, 0x203D, 0x2044, 0x2045, 0x204A, 0x204B ) );
				
				hair.Hue = Utility.RandomList( 2498, 9998, 27 );
				hair.Layer = Layer.Hair;
				hair.Movable = false;
				AddItem( hair );
				
				// Facial hair is added only for males, with its own separate pick of graphic and
				// hue, so a beard can differ in color from the head hair.
				if ( !Female )
				{
					Item hairm = new Item( Utility.RandomList( 0x2048, 0x2047, 0x2049, 0x2046 ) );
				
					hairm.Hue = Utility.RandomList( 2498, 9998, 27 );
					hairm.Layer = Layer.FacialHair;
					hairm.Movable = false;
					AddItem( hairm );
				}
		}
	
	
		public override void GenerateLoot()
		{
			// Two rolls of the FilthyRich pack, one Rich and seven of the Gems pack.
			AddLoot( LootPack.FilthyRich, 2 );
			AddLoot( LootPack.Rich );
			AddLoot( LootPack.Gems, 7 );
		}
	
       public override bool AlwaysMurderer{ get{ return true; } }
	   
		public BlackOrderThief( Serial serial ) : base( serial )
		{
		}

		public override Poison PoisonImmune{ get{ return Poison.Greater; } }
		
		public override bool CanRummageCorpses{ get{ return true; } }
		
		public override bool IsMLCreature{ get{ return true; } }
		 
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
		}
		
		
		
		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
