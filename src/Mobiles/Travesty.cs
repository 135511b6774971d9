/*
 * Defines a boss built on Changeling with 35,000 hit points. It summons waves of allies as its
 * health falls, jumps onto distant attackers while unhurt, and fills its pack with layered random
 * loot just before it dies. The spawntype counter ties the summoning stages to saved state.
 * OnBeforeDeath packs items and then defers to the base death handling, while GenerateLoot adds
 * the standard loot packs.
 */
using System;
using Server;
using Server.Items;
using Server.Targeting;
using Server.Network;
using Server.Misc;

namespace Server.Mobiles
{
	[CorpseName( "Travesty's corpse" )]
	public class Travesty : Changeling
	{
      /// <summary>
      /// amount holds the number of resource items packed on death: 12 on Felucca and 8 on any
      /// other map.
      /// </summary>
      private int amount;
      /// <summary>
      /// spawntype counts the summoning waves already sent, from 0 before the first up to 4 after
      /// the last.
      /// </summary>
      private int spawntype; 
		
		private System.Random rand = new Random();
	
      public override int SuperAI_DelayMax{ get{ return 0; } }

	public override int SuperAI_Intensity{ get{ return 150; } }
	  
		public override string OriginalName{ get{ return "Travesty"; } }
		
        [Constructable]
		public Travesty() : base()
		{
            Name = "Travesty";
			this.Body = 264;
			this.BaseSoundID = 1105;
            
            this.SetStr( 909, 949 );
			this.SetDex( 901, 948 );
			this.SetInt( 903, 947 );
			
			this.SetHits( 35000 );
			
			SetDamage( 29, 35 );

			this.SetStam( 901, 948 );
			this.SetMana( 903, 947 );
            
            this.SetResistance( ResistanceType.Physical, 52, 67 );
			this.SetResistance( ResistanceType.Fire, 51, 68 );
			this.SetResistance( ResistanceType.Cold, 51, 69 );
			this.SetResistance( ResistanceType.Poison, 51, 70 );
			this.SetResistance( ResistanceType.Energy, 50, 68 );

			this.SetSkill( SkillName.MagicResist, 101.2, 119.6 );
			this.SetSkill( SkillName.Magery, 97.5, 98.5 );
			this.SetSkill( SkillName.Spellweaving, 102.3, 118.5 );
			this.SetSkill( SkillName.EvalInt, 102.3, 118.5 );
			this.SetSkill( SkillName.Anatomy, 100.1, 117.5 );
			this.SetSkill( SkillName.Tactics, 102.3, 118.5 );
			this.SetSkill( SkillName.Wrestling, 120.1, 150.0 ); 
			
			this.Fame = 19500;
			this.Karma = -19500;
			
			this.VirtualArmor = 75;
		}

	public override bool OnBeforeDeath()
	{
		int d;
		
		for ( int i = 0; i < 6; ++i )
		{
			PackItem( RandomMResources.Generate() );
		}			
		
		// The loop bound is re-rolled on every pass. The first statue always drops, and a second
		// drops when the bound drawn at the second check is 2, a one-in-two chance.
		for ( int i = 0; i < Utility.RandomMinMax( 1, 2 ); i++ )
			PackItem( new PetParrotStatue( Utility.RandomList( 41, 495, 567, 48, 131, 75, 1001, 1169, 1155, 1164, 1160, 1162, 2210, 1324, 1157, 1364, 1156, 2101 ) ) );
		
		// The two rarer statue rolls exclude each other: 15% for the first, otherwise 5% of the
		// remaining 85%, so about 4.25% for the second.
		if ( 0.15 >= Utility.RandomDouble() )
		{
			PackItem( new PetParrotStatue( Utility.RandomList( 1281, 1158, 1266, 1150, 1167, 1109, 33, 1420, 1644, 1359 ) ) );
		}
		else if ( 0.05 >= Utility.RandomDouble() )
		{
			PackItem( new PetParrotStatue( Utility.RandomList( 1166, 1165, 1172, 1168, 1175, 1152, 1161, 1151, 1154, 1153, 0, 1177 ) ) );
		}
		
		// Two of the 75 outcomes give a named item, so each has a 1 in 75 chance and nothing drops
		// 73 times in 75.
		switch ( Utility.Random( 75 ) )
		{
			case 14: PackItem( new CrimsonCinture() ); break;
			case 31: PackItem( new MarkOfTravesty() ); break;
		}
		
		// Each of these checks draws a fresh number, so the five items are independent, with
		// chances of 1 in 2, 1 in 4, 1 in 7, 1 in 7 and 1 in 17.
		if ( Utility.Random( 2 ) == 1 )
			PackItem( new TravestyShells() );
		
		if ( Utility.Random( 4 ) == 3 )
			PackItem( new TeakwoodTray() );
		
		if ( Utility.Random( 7 ) == 4 )
			PackItem( new TragicRemains() );
		
		if ( Utility.Random( 7 ) == 5 )
			PackItem( new TravestySushi() );
		
		if ( Utility.Random( 17 ) == 5 )
			PackItem( new ImprisonedDogCrystal() );
		
		// Every value from 0 to 31 has a case, so one armor or weapon piece is always packed.
		switch ( Utility.Random( 32 ) )
		{
			case 0:  PackItem( new PlateOfHonorArms());	 	break;
			case 1:  PackItem( new PlateOfHonorChest());	 	break;
			case 2:  PackItem( new PlateOfHonorGloves());	 	break;
			case 3:  PackItem( new PlateOfHonorGorget());	 	break;
			case 4:  PackItem( new PlateOfHonorHelm());	 	break;
			case 5:  PackItem( new PlateOfHonorLegs());	 	break;
			case 6:  PackItem( new AcolyteArms());	 	break;
			case 7:  PackItem( new AcolyteChest());	 	break;
			case 8:  PackItem( new AcolyteGloves());	 	break;
			case 9:  PackItem( new AcolyteLegs());	 	break;
			case 10:  PackItem( new EvocaricusSword());	 	break;
			case 11:  PackItem( new MalekisHonor());	 	break;
			case 12:  PackItem( new GrizzleArms());	 	break;
			case 13:  PackItem( new GrizzleChest());	 	break;
			case 14:  PackItem( new GrizzleGloves());	 	break;
			case 15:  PackItem( new GrizzleHelm());	 	break;
			case 16:  PackItem( new PlateOfHonorLegs());	 	break;
			case 17:  PackItem( new MageArmorArms());	 	break;
			case 18:  PackItem( new MageArmorChest());	 	break;
			case 19:  PackItem( new MageArmorGloves());	 	break;
			case 20:  PackItem( new MageArmorLegs());	 	break;
			case 21:  PackItem( new MyrmidonArms());	 	break;
			case 22:  PackItem( new MyrmidonChest());	 	break;
			case 23:  PackItem( new MyrmidonGloves());	 	break;
			case 24:  PackItem( new MyrmidonGorget());	 	break;
			case 25:  PackItem( new MyrmidonHelm());	 	break;
			case 26:  PackItem( new MyrmidonLegs());	 	break;
			case 27:  PackItem( new DeathEssenceArms());	 	break;
			case 28:  PackItem( new DeathEssenceChest());	 	break;
			case 29:  PackItem( new DeathEssenceGloves());	 	break;
			case 30:  PackItem( new DeathEssenceHelm());	 	break;
			case 31:  PackItem( new DeathEssenceLegs());	 	break;
		}
		
		// Talismans use the same re-rolled bound, giving 1, 2 or 3 talismans with chances of 3/9,
		// 4/9 and 2/9.
		for ( int i = 0; i < Utility.RandomMinMax( 1, 3 ); i++ )
			PackItem( new RandomTalisman() );
		
		

		
		// The three weapon tiers roll separately at 40%, 10% and 5%, so a corpse can hold none or
		// up to three. Within a tier the third argument is chosen evenly from 0, 1 and 2.
		if ( 0.4 >= Utility.RandomDouble() )
		{
			switch ( Utility.RandomMinMax( 0, 2 ) )
			{
				case 0: PackItem( Loot.RandomMPWeapon( 90, 110, 0 ) ); break;
				case 1: PackItem( Loot.RandomMPWeapon( 90, 110, 1 ) ); break;
				case 2: PackItem( Loot.RandomMPWeapon( 90, 110, 2 ) ); break;
			}
		}

		if ( 0.1 >= Utility.RandomDouble() )
		{
			switch ( Utility.RandomMinMax( 0, 2 ) )
			{
				case 0: PackItem( Loot.RandomMPWeapon( 110, 130, 0 ) ); break;
				case 1: PackItem( Loot.RandomMPWeapon( 110, 130, 1 ) ); break;
				case 2: PackItem( Loot.RandomMPWeapon( 110, 130, 2 ) ); break;
			}
		}

		if ( 0.05 >= Utility.RandomDouble() )
		{
			switch ( Utility.RandomMinMax( 0, 2 ) )
			{
				case 0: PackItem( Loot.RandomMPWeapon( 130, 150, 0 ) ); break;
				case 1: PackItem( Loot.RandomMPWeapon( 130, 150, 1 ) ); break;
				case 2: PackItem( Loot.RandomMPWeapon( 130, 150, 2 ) ); break;
			}
		}			

		if ( 0.8 >= Utility.RandomDouble() )
		{
              PackItem( new EyeOfTheTravesty(1) );
		}
		
		

		if ( Map == Map.Felucca )
		{
            amount = 12;
		}
		else
		{
			amount = 8;
		}
		
		// Each of the amount items is one of six resource types chosen evenly, so 12 items on
		// Felucca average two of each type.
		for ( d = 0; d < amount; d++ )
		{
			switch ( Utility.RandomMinMax( 0, 5) )
			{
				case 0: PackItem( new Taint( 1 ) ); break;
				case 1: PackItem( new Muculent( 1 ) ); break;
				case 2: PackItem( new Corruption( 1 ) ); break;
				case 3: PackItem( new Blight( 1 ) ); break;
				case 4: PackItem( new Scourge( 1 ) ); break;
				case 5: PackItem( new Putrefaction( 1 ) ); break;
			}
		}
		
		
		for ( int i = Utility.Random( 4 ); i > 0; --i )
			PackItem( RandomRecipe.Peerless() );

		return base.OnBeforeDeath();
	}
	
        public override void GenerateLoot()
		{
			AddLoot( LootPack.AosUltraRich, 2 );
            AddLoot( LootPack.AosSuperBoss, 2 );
            AddLoot( LootPack.FilthyRich, 3);
		}
	
	public override void OnThink()
	{
		Mobile summon;

		// The stages at 20,000, 10,000, 5,000 and 2,000 hit points send six elite ninjas, then
		// four each of assassins, thieves and mages. spawntype only increases, so each wave fires
		// once. The else-if chain sends at most one wave per call: a single blow from full health
		// down to 4,000 releases the first wave on this think and the next two on the following
		// thinks.
		if ( Hits <= ( 20000 ) && spawntype == 0 )
		{
			spawntype++;
			Say( 1075121 );
			for ( int i = 0; i < 6; i++ )
			{
				summon = new EliteNinja();
				SetTempSummon( this, summon );
				summon.MoveToWorld( this.Location, this.Map );
				
			}
		}

		else if ( Hits <= ( 10000 ) && spawntype == 1 )
		{
			spawntype++;
			Say( 1075121 );
			for ( int i = 0; i < 4; i++ )
			{
				summon = new BlackOrderAssasin();
				SetTempSummon( this, summon );
				summon.MoveToWorld( Location, Map );
	
			}
		}
		
		else if ( Hits <= ( 5000 ) && spawntype == 2 )
		{
			spawntype++;
			Say( 1075121 );
			for ( int i = 0; i < 4; i++ )
			{
				summon = new BlackOrderThief();
				SetTempSummon( this, summon );
				summon.MoveToWorld( Location, Map );
	
			}
		}
		
		else if ( Hits <= ( 2000 ) && spawntype == 3 )
		{
			spawntype++;
			Say( 1075121 );
			for ( int i = 0; i < 4; i++ )
			{
				summon = new BlackOrderMage();
				SetTempSummon( this, summon );
				summon.MoveToWorld( Location, Map );
	
			}
		}
	
		base.OnThink();
	}
	
		public override void ResetSkills( bool dobaseskills )
		{
			// Calls the base with false whatever argument is passed, then sets four combat skills
			// again; the magery, spellweaving and evaluating intelligence values from the
			// constructor are not set here.
			base.ResetSkills( false );
			this.SetSkill( SkillName.MagicResist, 101.2, 119.6 );
			this.SetSkill( SkillName.Anatomy, 100.1, 117.5 );
			this.SetSkill( SkillName.Tactics, 102.3, 118.5 );
			this.SetSkill( SkillName.Wrestling, 120.1, 150.0 ); 
		}
	
		public override void OnDamage(int amount, Mobile attacker, bool willKill)
		{	
			if (attacker != null)
			{
				// The jump happens only while Travesty is at full health and the attacker stands
				// more than 2 tiles away. It then targets the attacker, moves onto the attacker's
				// location and plays the effect and sound, and in every case the damage still goes
				// on to the base handler.
				if ( this.Hits == this.HitsMax ) 
				{
					if ( !attacker.InRange( this, 2 ) ) 
					{
						this.Combatant = attacker;
						this.Location = attacker.Location;
						this.FixedParticles( 0x376A, 9, 32, 5039, EffectLayer.Waist );
						attacker.PlaySound(0x1FE);
					}
				}
			}
			
			base.OnDamage(amount, attacker, willKill);
		}

	public override void OnDamagedBySpell( Mobile from )
	{
		base.OnDamagedBySpell( from );
	}
		
	public override bool AutoDispel{ get{ return true; } }
	public override bool Unprovokable{ get{ return true; } }
	public override bool Uncalmable{ get{ return true; } }
	public override Poison PoisonImmune{ get{ return Poison.Deadly; } }
	public override bool IsMLCreature{ get{ return true; } }

	public override bool IsMLBoss{ get{ return true; } } 

	public override int ArcaneLevel{ get{ return 6; } }
	
	 public override double TargetTamerChance{ get{ return 0.45; } }
	 
	 public override bool NoFlee{ get{ return true; } }
		
        public Travesty(Serial serial) : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Writes version 0 and then spawntype, which Deserialize reads in the same order, so a
            // reloaded boss does not repeat waves it has already sent.
            writer.Write(0);
            
            writer.Write( spawntype );
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
            
            spawntype = reader.ReadInt();
        }
	}
}
