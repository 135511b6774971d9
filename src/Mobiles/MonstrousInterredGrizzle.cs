/*
 * An ML boss creature with 50,000 hit points that answers damage with acid puddles and an
 * occasional area mute, and piles a long series of independent random drops into its pack just
 * before death. The only state shared between calls is lastcacophony, which throttles
 * CacophonicBlast from OnDamage, and amount, which OnBeforeDeath sets from the current map.
 */
using System; 
using System.Collections; 
using Server.Items; 
using Server.Targeting; 
using Server.Spells;
using Server.Spells.Second;
using Server.Mobiles;
using Server.Misc;
using Server.Network;

namespace Server.Mobiles
{ 
	[CorpseName( "the remains of a monstrous interred grizzle" )]
	public class MonstrousInterredGrizzle : BaseCreature
	{		
		/// <summary>
		/// The count of reagent-type drops, set in OnBeforeDeath to 12 on Felucca and 8 elsewhere.
		/// </summary>
		int amount;
		/// <summary>
		/// Time of the last cacophonic blast; it starts at DateTime's default and is not
		/// serialized, so a new or reloaded creature can blast on its first qualifying hit.
		/// </summary>
		DateTime lastcacophony;
		Random rand = new Random();

		/// <summary>
		/// Super AI that targets the closest enemy, with perception range 10, fight range 1, and
		/// active and passive speeds of 0.2 and 0.4.
		/// </summary>
		[Constructable]
		public MonstrousInterredGrizzle() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4) 
		{ 
			Name = "Monstrous Interred Grizzle";
			Body = 259;
			BaseSoundID = 589;

			SetStr( 1198, 1207 );
			SetDex( 127, 135 );
			SetInt( 595, 646 );
			
			SetHits( 50000, 50000 );

			SetDamage( 24, 28 );

			SetDamageType( ResistanceType.Physical, 60 );
			SetDamageType( ResistanceType.Fire, 20 );
			SetDamageType( ResistanceType.Energy, 20 );

			SetResistance( ResistanceType.Physical, 48, 52 );
			SetResistance( ResistanceType.Fire, 77, 82 );
			SetResistance( ResistanceType.Cold, 56, 61 );
			SetResistance( ResistanceType.Poison, 32, 40 );
			SetResistance( ResistanceType.Energy, 69, 71 );

			SetSkill( SkillName.EvalInt, 100.0, 105.0 );
			SetSkill( SkillName.Magery, 100.0, 105.0 );
			SetSkill( SkillName.Meditation, 100.0, 105.0 );
			SetSkill( SkillName.Spellweaving, 120.0 );
			SetSkill( SkillName.MagicResist, 120.0, 120.0 );
			SetSkill( SkillName.Tactics, 118.5, 119.2 );
			SetSkill( SkillName.Wrestling, 112.9, 116.9 );
			SetSkill( SkillName.DetectHidden, 100.0 );

			Fame = 24000;
			Karma = -24000;

			VirtualArmor = 80;			
		}

        public override bool OnBeforeDeath()
        {           
			int i;

			for ( i = 0; i < 6; i++ )
				PackItem( RandomMResources.Generate() );

			// The bound is rolled again on every pass: the first statue is certain, and a second
			// is packed only if the new roll on the second pass is 2.
			for( i = 0; i < Utility.RandomMinMax( 1, 2 ); i++ )
				PackItem( new PetParrotStatue( Utility.RandomList(
					41,
					495,
					567,
					48,
					131,
					75,					
					0x3E9,
					0x491,
					0x483,
					0x48C,
					0x488,
					0x48A,
					0x8A2,
					0x52C,
					0x485,
					0x554,
					0x484,
					0x835
					) ) );	

			// The else branch draws a new number, so the second list is reached 0.85 × 0.05 ≈
			// 4.25% of the time overall and never together with the first.
			if( Utility.RandomDouble() <= 0.15 ) //15% of grizzle inventory
			{
				PackItem( new PetParrotStatue( Utility.RandomList(
					0x501,
					0x486,
					0x4F2,
					0x47E,
					0x48F,
					0x455,
					33,
					0x58C,
					0x66C,
					0x54F
					) ) );
			}

			else if( Utility.RandomDouble() <= 0.05 ) //5% of grizzle inventory
			{
					PackItem( new PetParrotStatue( Utility.RandomList(
					0x48E,0x48D,0x494,0x490,0x497,0x480,0x489,0x47F,0x482,0x481,0,0x499		
					) ) );	
			}

			// Random(75) yields 0 to 74, so each of the two cases has a 1 in 75 chance.
			switch (Utility.Random( 75 ))
			{ 
			case 0: PackItem (new CrimsonCinture()); break; 
			case 12: PackItem (new DreadsFlute()); break; 
			} 

			int TheGob = Utility.Random(2);

			switch ( TheGob ) 
				{ 
					case 1: PackItem (new GrizzleGob()); break; 
			} 

			// Cases 0, 1 and 3 of five give a tombstone 3 times in 5, and the separate 1 in 8 roll
			// below can add a second one.
			int rn = Utility.Random(5);

			switch (rn)
			{ 
			case 0: PackItem (new TombstoneOfTheDamned());; break; 
			case 1: PackItem (new TombstoneOfTheDamned());; break; 
			case 3: PackItem (new TombstoneOfTheDamned());; break; 
			}

			int rp = Utility.Random( 8 );

			switch (rp)
			{
			case 4: PackItem (new TombstoneOfTheDamned());; break;
			}

			int rm = Utility.Random(15);

			switch (rm)
			{
			case 7: PackItem (new MaggotMound());; break;
			}
			
			int rs = Utility.Random(17);

			switch (rs)
			{
			case 10: PackItem (new GrizzledSkullCollection());; break;
			}

			int ru = Utility.Random(35);

			switch (ru)
			{
			case 11: PackItem (new GrizzleSummoner());; break;
			}
			
			// With cases 12 to 15 of 32, one armour piece drops 1 time in 8, and each piece has a
			// 1 in 32 chance.
			int rk = Utility.Random( 32 );
			switch ( rk )
				{

				case 12: PackItem( new GrizzleArms() ); break;

				case 13: PackItem( new GrizzleChest() ); break;

				case 14: PackItem( new GrizzleGloves() ); break;

				case 15: PackItem( new GrizzleHelm() ); break;

				}
			// As with the statues, the bound is rolled again each pass: one talisman is certain,
			// and further ones depend on new rolls.
			for( i = 0; i < Utility.RandomMinMax( 1, 3 ); i++ ) 
					PackItem( new RandomTalisman() );
	
			// The three weapon tiers are rolled independently, so a corpse may hold 0 to 3 of
			// these weapons.
			if( Utility.RandomDouble() <= 0.4 ) //40% of grizzle inventory
			{
				int rand17 = Utility.RandomMinMax( 0, 2 );
				switch( rand17 )
					{
						case 0: PackItem( Loot.RandomMPWeapon( 90, 110, 0 ) ); break;
						case 1: PackItem( Loot.RandomMPWeapon( 90, 110, 1 ) ); break;
						case 2: PackItem( Loot.RandomMPWeapon( 90, 110, 2 ) ); break;
					}
			}

			if( Utility.RandomDouble() <= 0.10 ) //10% of grizzle inventory
			{
				int rand17 = Utility.RandomMinMax( 0, 2 );
				switch( rand17 )
					{
						case 0: PackItem( Loot.RandomMPWeapon( 110, 130, 0 ) ); break;
						case 1: PackItem( Loot.RandomMPWeapon( 110, 130, 1 ) ); break;
						case 2: PackItem( Loot.RandomMPWeapon( 110, 130, 2 ) ); break;
					}
			}	

			if( Utility.RandomDouble() <= 0.05 ) //5% of grizzle inventory
			{
				int rand17 = Utility.RandomMinMax( 0, 2 );
				switch( rand17 )
					{
						case 0: PackItem( Loot.RandomMPWeapon( 130, 150, 0 ) ); break;
						case 1: PackItem( Loot.RandomMPWeapon( 130, 150, 1 ) ); break;
						case 2: PackItem( Loot.RandomMPWeapon( 130, 150, 2 ) ); break;
					}
			}
            
			if( Utility.RandomDouble() <= 0.8 )
			PackItem( new GrizzledBones() );
			
			if( Map == Map.Felucca ) 
				amount = 12;
			else 
				amount = 8;

			for( i = 0; i < amount; i++ ) 
			{ 
				switch( Utility.RandomMinMax( 0, 5 ) )
				{
					case 0: PackItem( new Taint() ); break;
					case 1: PackItem( new Muculent() ); break;
					case 2: PackItem( new Corruption() ); break;
					case 3: PackItem( new Blight() ); break;
					case 4: PackItem( new Scourge() ); break;
					case 5: PackItem( new Putrefaction() ); break; 
				}
			}

			// Random(4) gives 0 to 3 recipes, and at 0 the loop body never runs.
			for( i = Utility.Random( 4 ); i > 0; i-- )
				PackItem( RandomRecipe.Peerless() );
	
		   return base.OnBeforeDeath();
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.AosUltraRich, 2 );
			AddLoot( LootPack.AosSuperBoss, 2 );
			AddLoot( LootPack.FilthyRich, 3 );
		}

		public override int Meat{ get{ return 1; } }
		public override int TreasureMapLevel{ get{ return 5; } }
		public override bool BleedImmune{ get{ return true; } }
		public override bool AutoDispel{ get{ return true; } }
		public override bool Unprovokable{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } } 
		public override bool IsMLCreature{ get{ return true; } } 		
		public override bool IsMLBoss{ get{ return true; } } 
		public override int SuperAI_DelayMax{ get{ return 2; } }
		public override int SuperAI_Intensity{ get{ return 100; } }
		public override bool NoFlee { get{ return true; } }

		public override void OnDamage( int amount, Mobile from, bool willKill ) 
		{
			// A 40% chance per non-lethal hit from another mobile brings a sound and three acid
			// drops.
			if ( from != null && !willKill && from != this && 0.4 >= Utility.RandomDouble() )
			{
				PlaySound( 0x583 );
				SpillFluids( from );
				SpillFluids( from );
				SpillFluids( from );
			}

			// A 5% chance per damage event, but at most once per two minutes as measured with
			// DateTime.Now.
			if ( Utility.RandomDouble() < 0.05 && lastcacophony + TimeSpan.FromMinutes( 2 ) < DateTime.Now )
			{
				CacophonicBlast();
				lastcacophony = DateTime.Now;
			}

			base.OnDamage( amount, from, willKill );
		}
		
		public void CacophonicBlast()
		{
			// Targets are gathered first: mobiles within 20 tiles, other than the grizzle itself,
			// that ShouldHarm allows and that are in line of sight.
			ArrayList targets = new ArrayList();
			PlaySound( 0x584 );
			foreach ( Mobile m in GetMobilesInRange(20) )
			{
				if (m != this)
				{
					if (ShouldHarm(m))
					{
						if (InLOS(m))
							targets.Add(m);
					}
				}
			}
			for ( int i = 0; i < targets.Count; ++i )
			{
				Mobile m = null;

				if ( targets[i] is Mobile ) 
					m = (Mobile)targets[i];
				else
					continue;

				int noisedamage	= 15;
				double duration	= 2;

				// Both values grow with distance and overwrite the defaults above: at distance 8,
				// noisedamage is 23 and duration is 4.
				noisedamage = (int)(GetDistanceToSqrt(m)+15);
				duration = GetDistanceToSqrt(m)/4+2;
				m.FixedEffect(0x3779, 10, 25);
							
				m.SendLocalizedMessage(1072069);

				BaseWeapon.Mute(m, noisedamage, duration);
				Spell.Mute(m, noisedamage, duration);
				
			}
		}

		public void SpillFluids( Mobile from ) 
		{
			// Uses the attacker's map but the grizzle's own position, and no map means no acid.
			Map map = from.Map;

			if( map == null )
				return;

			// Random(3) gives 0 to 2, so each axis shifts by -1, 0 or +1, placing the acid in the
			// 3×3 square centred on the grizzle at its Z.
			int thex = X - 1 + Utility.Random( 3 );
			int they = Y - 1 + Utility.Random( 3 );
			int thez = Z;

			Item Acid = new GrizzleAcid();
			Acid.MoveToWorld( new Point3D( thex, they, thez ), map );
		}	
		
		public MonstrousInterredGrizzle( Serial serial ) : base( serial ) 
		{
		} 

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			// Only a version is written, so lastcacophony and amount reset on load.
			writer.Write( (int) 0 ); 
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
			int version = reader.ReadInt(); 
		} 
	}
}
