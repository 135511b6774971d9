/*
 * Defines a boss creature that fights with magic and melee and now and then hits everything
 * hostile around it. It calls in helper creatures while being damaged and fills its pack with many
 * random rewards just before death. OnDamage counts hits in spawninc and spawns helpers tracked in
 * spawns, and GetLiveSpawns counts the living ones and pulls isolated helpers back. OnThink
 * triggers IntermittentDamage by chance, and OnBeforeDeath rolls the extra loot before the base
 * death logic.
 */
using System;
using System.Collections;
using Server.Items;
using Server.Misc;
using Server.Mobiles;
using Server.Targeting;
using Server;
using System.Collections.Generic;

namespace Server.Mobiles 
{
    [CorpseName( "the remains of Shimmering Effusion" )]
	public class ShimmeringEffusion : BaseCreature 
	{
		public override int SuperAI_DelayMax { get { return 0; } } 
		public override int SuperAI_Intensity { get { return 150; } } 

		private Random rand = new Random();
		/// <summary>
		/// Every helper created in OnDamage is added here. Dead or deleted helpers stay in the list
		/// but GetLiveSpawns does not count them.
		/// </summary>
		private ArrayList spawns = new ArrayList();
		/// <summary>
		/// Holds the ingredient count used in OnBeforeDeath; inside OnDamage the parameter of the
		/// same name hides this field.
		/// </summary>
		private int amount;
		/// <summary>
		/// Rises by one on about 15 percent of damage events and is reset to 0 after a wave. A new
		/// wave needs it at 50 or more.
		/// </summary>
		private int spawninc;
		/// <summary>
		/// Starts at DateTime.MinValue, so the five-minute wait is already met for the first wave.
		/// It is pushed forward whenever any helper is alive.
		/// </summary>
		private DateTime lastspawn;
		private DateTime lastdistancecheck;

		[Constructable]
		public ShimmeringEffusion() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4) 
		{
			Name = "Shimmering Effusion";
			Body = 261;
			BaseSoundID = 1421;
			
			SetStr( 509, 540);
			SetDex( 354, 381);
			SetInt( 1513, 1578);

			SetHits( 20000, 20000);
			
			SetDamage( 24, 30);
			SetDamageType( ResistanceType.Cold, 20);
			SetDamageType( ResistanceType.Energy, 20);
			SetDamageType( ResistanceType.Physical, 20);
			SetDamageType( ResistanceType.Poison, 20);
			SetDamageType( ResistanceType.Fire, 20);
			
			SetResistance( ResistanceType.Physical, 75, 77);			
			SetResistance( ResistanceType.Fire, 60, 68);
			SetResistance( ResistanceType.Cold, 60, 70 );
			SetResistance( ResistanceType.Poison, 76, 80 );		
			SetResistance( ResistanceType.Energy, 75, 78 );	
			
			SetSkill( SkillName.EvalInt, 120.0, 140.0);
			SetSkill( SkillName.Magery, 130.0 ,150.0);
			SetSkill( SkillName.Spellweaving, 130.0 ,150.0);
			SetSkill( SkillName.Meditation, 100.0 ,120.0);
			SetSkill( SkillName.MagicResist, 120.0 ,150.0);
			SetSkill( SkillName.Tactics, 100.5, 102.2);
			SetSkill( SkillName.Wrestling, 100.2, 103.0);
			
			Fame = 18000;
			Karma = -18000;

			VirtualArmor = 50;
		}

		public override bool OnBeforeDeath()
		{
			for ( int i = 0; i < 6; i++ )
				PackItem( RandomMResources.Generate() );

			// The loop bound is re-rolled on each pass. Pass one always runs, and pass two runs
			// only when the roll is 2, so one or two statues are packed with even odds.
			for ( int i = 0; i < Utility.RandomMinMax( 1, 2 ); i++ )
				PackItem( new PetParrotStatue (  Utility.RandomList(  41, 495, 567, 48, 131, 75, 1001, 1169, 1155, 1164, 1160, 1162, 2210, 1324, 1157, 1364, 1156, 2101  ) ) );

			// The first list is tried at 15 percent. Only if that fails is the second list tried
			// at 5 percent, which is about 4.25 percent overall (0.85 × 0.05).
			if ( 0.15 >= Utility.RandomDouble() )
				PackItem (new PetParrotStatue ( Utility.RandomList( 1281, 1158, 1266, 1150, 1167, 1109, 33, 1420, 1644, 1359 ) ) );

			else if ( 0.05 >= Utility.RandomDouble() )
				PackItem ( new PetParrotStatue (  Utility.RandomList( 1166, 1165, 1172, 1168, 1175, 1152, 1161, 1151, 1154, 1153, 0, 1177   ) ) );

			int statue = Utility.Random( 75 );
			
			if ( statue == 0 )
				PackItem( new CrimsonCinture() );

			// Cases 0 and 1 out of 0 to 4 give a 2 in 5 chance of a crystal. The next roll can add
			// another with cases 4 and 5 out of 0 to 7, a 1 in 4 chance.
			int shimmer = Utility.Random( 5 );
			switch ( shimmer )
			{
				case 0: PackItem(new ShimmeringCrystal() );
				break;
			
				case 1: PackItem(new ShimmeringCrystal() );
				break;
			}

			int shimmer1 = Utility.Random( 8 );
			switch ( shimmer1 )
			{
				case 4: PackItem(new ShimmeringCrystal() );
				break;
			
				case 5: PackItem(new ShimmeringCrystal() );
				break;
			}

			// Each of the four statues has a 1 in 30 chance; the other 26 values add nothing.
			int statu = Utility.Random( 30 );
			switch ( statu )
			{
				case 5: PackItem( new FetidEssenceStatue() );
				break;
			
				case 15: PackItem( new CorporealBrumeStatue() );
				break;
			
				case 20: PackItem( new MantraEffervescenceStatue() );
				break;
			
				case 29: PackItem( new ShimmeringEffusionStatue() );
				break;
			}
			
			int ferret = Utility.Random( 30 );
			if (ferret == 11 )
				PackItem( new ImprisonedFerret() );
			
			int ring = Utility.Random( 80 );
			if (ring == 10 )
				PackItem( new CrystalineRing() );
			
			// Random(32) yields 0 to 31 and every value has a case, so exactly one piece from this
			// table is always packed.
			int armor = Utility.Random( 32 );
			switch ( armor )
			{
				case 0: PackItem( new PlateOfHonorArms() );
				break;
			
				case 1: PackItem( new PlateOfHonorChest() );
				break;
			
				case 2: PackItem( new PlateOfHonorGloves() );
				break;
			
				case 3: PackItem( new PlateOfHonorGorget() );
				break;
			
				case 4: PackItem( new PlateOfHonorHelm() );
				break;
			
				case 5: PackItem( new PlateOfHonorLegs() );
				break;
			
				case 6: PackItem( new AcolyteArms() );
				break;
			
				case 7: PackItem( new AcolyteChest() );
				break;
			
				case 8: PackItem( new AcolyteGloves() );
				break;
			
				case 9: PackItem( new AcolyteLegs() );
				break;
			
				case 10: PackItem( new EvocaricusSword() );
				break;
			
				case 11: PackItem( new MalekisHonor() );
				break;
			
				case 12: PackItem( new GrizzleArms() );
				break;
			
				case 13: PackItem( new GrizzleChest() );
				break;
			
				case 14: PackItem( new GrizzleGloves() );
				break;
			
				case 15: PackItem( new GrizzleHelm() );
				break;
			
				case 16: PackItem( new PlateOfHonorLegs() );
				break;
			
				case 17: PackItem( new MageArmorArms() );
				break;
			
				case 18: PackItem( new MageArmorChest() );
				break;
			
				case 19: PackItem( new MageArmorGloves() );
				break;
			
				case 20: PackItem( new MageArmorLegs() );
				break;
			
				case 21: PackItem( new MyrmidonArms() );
				break;
			
				case 22: PackItem( new MyrmidonChest() );
				break;
			
				case 23: PackItem( new MyrmidonGloves() );
				break;
			
				case 24: PackItem( new MyrmidonGorget() );
				break;
			
				case 25: PackItem( new MyrmidonHelm() );
				break;
				
				case 26: PackItem( new MyrmidonLegs() );
				break;
				
				case 27: PackItem( new DeathEssenceArms() );
				break;
				
				case 28: PackItem( new DeathEssenceChest() );
				break;
				
				case 29: PackItem( new DeathEssenceGloves() );
				break;
				
				case 30: PackItem( new DeathEssenceHelm() );
				break;
				
				case 31: PackItem( new DeathEssenceLegs() );
				break;
			}
            // The bound is re-rolled on each pass here too. One talisman is always packed, a
            // second follows with a 2/3 chance, and a third with a further 1/3 chance. That gives
            // 1, 2 or 3 talismans with chances of 1/3, 4/9 and 2/9.
            for (int i = 0; i < Utility.RandomMinMax(1, 3); i++)
                PackItem(new RandomTalisman());

			if ( 0.8 >= Utility.RandomDouble() )
				PackItem( new CapturedEssence ( 1 ) );

			// The three weapon rolls are independent, at 40, 10 and 5 percent, each with higher
			// bounds, so anywhere from zero to three weapons can drop.
			if ( 0.4 >= Utility.RandomDouble() )
			{
				int loottype = Utility.RandomMinMax( 0, 2 );

				switch ( loottype )
				{
					case 0: PackItem( Loot.RandomMPWeapon( 90, 110, 0 ) ); break;
					case 1: PackItem( Loot.RandomMPWeapon( 90, 110, 1 ) ); break;
					case 2: PackItem( Loot.RandomMPWeapon( 90, 110, 2 ) ); break;
				}
			}

			if ( 0.1 >= Utility.RandomDouble() )
			{
				int loottype = Utility.RandomMinMax( 0, 2 );

				switch ( loottype )
				{
					case 0: PackItem( Loot.RandomMPWeapon( 110, 130, 0 ) ); break;
					case 1: PackItem( Loot.RandomMPWeapon( 110, 130, 1 ) ); break;
					case 2: PackItem( Loot.RandomMPWeapon( 110, 130, 2 ) ); break;
				}
			}

			if ( 0.05 >= Utility.RandomDouble() )
			{
				int loottype = Utility.RandomMinMax( 0, 2 );

				switch ( loottype )
				{
					case 0: PackItem( Loot.RandomMPWeapon( 130, 150, 0 ) ); break;
					case 1: PackItem( Loot.RandomMPWeapon( 130, 150, 1 ) ); break;
					case 2: PackItem( Loot.RandomMPWeapon( 130, 150, 2 ) ); break;
				}
			}

			// Felucca gives 12 random items from the six types below; any other map gives 8.
			if ( Map == Map.Felucca )
				amount = 12;
			else
				amount = 8;

			for ( int i = 0; i < amount; ++i )
			{
				switch ( Utility.RandomMinMax( 0, 5 ) )
				{
					case 0: PackItem(new Taint(1)); break;
					case 1: PackItem(new Muculent(1)); break;
					case 2: PackItem(new Corruption(1)); break;
					case 3: PackItem(new Blight(1)); break;
					case 4: PackItem(new Scourge(1)); break;
					case 5: PackItem(new Putrefaction(1)); break;
				}
			}

			PackNecroReg(50, 80);

			for ( int i = Utility.Random(4); i > 0; --i )
				PackItem(RandomRecipe.Peerless());

			return base.OnBeforeDeath();
		}

        public override void GenerateLoot() 
		{
			AddLoot ( LootPack.AosUltraRich , 2);
			AddLoot ( LootPack.AosSuperBoss, 2);
			AddLoot ( LootPack.FilthyRich, 3 );
		}

		public override bool AutoDispel {get{ return true;}}
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		public override double AutoDispelChance { get { return 0.4; } }
        public override Poison PoisonImmune { get { return Poison.Deadly; } }
        public override bool IsMLCreature{ get{ return true; } }
        public override bool IsMLBoss{ get{ return true; } }
        public override bool NoFlee { get { return true; } }
        public override int ArcaneLevel{ get{ return 2; } }

		public override void OnDamage( int amount, Mobile attacker, bool willKill ) 
		{
			if (0.15 > Utility.RandomDouble())
				spawninc++;
			// There is one slot per player counted by GetPlayersInRegion, plus one, and never
			// fewer than 2. For example, 3 players allow 4 helpers.
			int allowedspawn = 1 + GetPlayersInRegion();
			int livespawn = GetLiveSpawns();
			if (allowedspawn < 2)
				allowedspawn = 2;
			// Any live helper moves lastspawn to now, which makes the five-minute test below fail.
			// A new wave therefore needs every helper dead and five minutes passed.
			if (livespawn > 0)
				lastspawn = DateTime.Now;
			// A wave also needs an attacker other than the boss itself, a 2 percent roll on this
			// hit, and spawninc at 50 or more. With 15 percent increments, reaching 50 takes about
			// 333 damage events on average.
			if (attacker != null && attacker != this && livespawn < allowedspawn && 0.02 > Utility.RandomDouble() && spawninc >= 50 && lastspawn + TimeSpan.FromMinutes(5) < DateTime.Now)
			{

				// Because livespawn is 0 whenever this block runs, the loop creates the full
				// allowedspawn count. Each helper is an equally likely pick of three types, since
				// default covers roll 0, and each is placed at the boss.
				for (int i = 0; i < (allowedspawn - livespawn); i++)
				{
					Mobile domon;
					switch ( Utility.RandomMinMax( 0, 2 ) )
					{
						default:
							domon = new FetidEssence();
							SetTempSummon( this, domon);
							domon.MoveToWorld(this.Location, this.Map);
							spawns.Add(domon);
							break;
						case 1:
							domon = new CorporealBrume();
							SetTempSummon( this, domon);
							domon.MoveToWorld(this.Location, this.Map);
							spawns.Add(domon);
							break;
						case 2:
							domon = new MantraEffervescence();
							SetTempSummon( this, domon);
							domon.MoveToWorld(this.Location, this.Map);
							spawns.Add(domon);
							break;
					}
				}
				lastspawn = DateTime.Now;
				spawninc = 0;
			}
			base.OnDamage (amount, attacker, willKill);
		}

		private int GetLiveSpawns()
		{
			int livecount = 0;
			for (int i = 0; i < spawns.Count; i++)
			{
				Mobile domon = spawns[i] as Mobile;
				if ( domon != null && !domon.Deleted && domon.Alive)
				{
					// This check runs at most once a minute. The first live helper reached is
					// checked, and updating the timestamp keeps the rest of the loop from checking
					// this time.
					if (lastdistancecheck + TimeSpan.FromMinutes(1) < DateTime.Now)
					{
						bool iscloser = true;
						lastdistancecheck = DateTime.Now;
						// The helper is itself a BaseCreature, so iscloser stays true only when no
						// player or other non-creature mobile is within 10 tiles. In that case the
						// helper is moved back to the boss.
						List<Mobile> mobs = new List<Mobile>(domon.GetMobilesInRange(10));
						foreach (Mobile m in mobs)
						{
							if (!(m is BaseCreature))
							{
								iscloser = false;
								break;
							}
						}
						if (iscloser)
						{
							domon.MoveToWorld(this.Location, this.Map);
							domon.PlaySound(domon.GetAngerSound());
						}
					}
					livecount++;
				}
			}
			return livecount;
		}


		public override void OnDeath( Container c )
		{
			base.OnDeath( c );
		}
		

					public override void OnThink()
		{
			if ( Combatant != null && 0.015 >= Utility.RandomDouble() )
				IntermittentDamage();

			base.OnThink();
		}
		
		public void IntermittentDamage()
		{
			// Players, plus any creature that is controlled, summoned or on another team, within
			// 15 tiles and line of sight are collected first. Each then takes 8 to 12 physical
			// damage.
			ArrayList targets = new ArrayList();
			foreach ( Mobile m in GetMobilesInRange( 15 ) )
			{
				if ( m == this || !CanBeHarmful( m ) || !InLOS( m ) )
					continue;
				if ( m is BaseCreature )
				{
					BaseCreature bc = (BaseCreature)m;
					if ( bc.Controlled || bc.Summoned || bc.Team != this.Team )
						targets.Add( m );
				}
				else if ( m.Player )
				{
					targets.Add( m );
				}
			}
			
			foreach ( Mobile m in targets )
			{
       			m.PlaySound (  0x593 );
				AOS.Damage( m, this, Utility.RandomMinMax( 8, 12 ), true, 100, 0, 0, 0, 0);
		    	
		    }
		}
		
		public ShimmeringEffusion(Serial serial) : base(serial)
		{
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize( writer );

			// Only version 0 is written after the base data, so spawns, spawninc and the
			// timestamps hold their default values after a load.
			writer.Write( (int) 0 );
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
    }
}
