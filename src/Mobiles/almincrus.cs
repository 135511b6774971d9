/*
 * Defines a two-stage boss creature whose form field drives its behavior. In form 1 it fights as a
 * lightly armored halberd wielder and can call shadow wyrms onto whoever damages it. Its first
 * death is cancelled in OnBeforeDeath, which raises form to 2 and rebuilds it as a robed dark
 * archmage with new stats, skills and reagents. Only a death in form 2 hands out the artys list
 * and lets the base death logic run. The form value is saved after the version number, so a
 * reloaded creature resumes in the same stage.
 */
using System; 
using Server.Items; 
using Server.Gumps; 
using Server.Network;
using Server.ContextMenus;
using Server;
using Server.Misc; 
using Server.Multis; 

namespace Server.Mobiles 
{ 
   public class Almincrus : basedemitel 
   { 
      public override bool ClickTitle { get { return false; } }
        public override bool ShowFameTitle { get { return false; } }
        /// <summary>
        /// Artifact types passed to GiveArtifact when the second form dies; the array is static, so
        /// all instances share it.
        /// </summary>
        private static Type[] artys = new Type[] {	typeof( RingOfProtection ),
								typeof( TheLastBookOfArkkaza ),
								typeof( TheManaBarrier )
							  };

		public override bool OnBeforeDeath()   
		{   
			// Form 1 refuses death: returning false keeps the creature alive so the stat block
			// below can replace the old one. Form is raised first so the next lethal hit takes the
			// else branch.
			if (form == 1)
			{
			form++;
			AI = AIType.AI_Super;
			 Effects.PlaySound( this, Map, GetDeathSound() );
			 Effects.SendLocationEffect( Location, Map, 0x3709, 30, 10, 2101, 0 );
			Name = "Almincrus";
		      Title = "the Dark Archmage";
           Body = 78; 
            Hue = 1109;
            BaseSoundID = 1001;
            SetStr( 216, 305 );
            SetDex( 96, 115 );
            SetInt( 966, 1045 );

            // Sets a 75000-hit pool for the second stage, against 30000 set in the constructor.
            SetHits( 75000 );
		this.SetMana(500000);

            SetDamage( 12, 35 );

            SetDamageType( ResistanceType.Physical, 20 );
            SetDamageType( ResistanceType.Energy, 40 );
            SetDamageType( ResistanceType.Cold, 40 );

            SetResistance( ResistanceType.Physical, 55, 65 );
            SetResistance( ResistanceType.Fire, 30, 50 );
            SetResistance( ResistanceType.Cold, 85, 90 );
            SetResistance( ResistanceType.Poison, 100 );
            SetResistance( ResistanceType.Energy, 100 );

            SetSkill( SkillName.Wrestling, 100.0, 220.0 );
            SetSkill( SkillName.Tactics, 120.0, 170.0 );
            SetSkill( SkillName.EvalInt, 150.0, 220.0 );
            SetSkill( SkillName.Inscribe, 100.0, 100.0 );
            SetSkill( SkillName.Magery, 120.0, 150.0 );
            SetSkill( SkillName.Meditation, 100.1, 101.0 );
            SetSkill( SkillName.MagicResist, 175.2, 200.0 );
			SetSkill( SkillName.Necromancy, 120.0 );
			SetSkill( SkillName.SpiritSpeak, 120.0 );
				
		Fame = 23000;
            Karma = -23000;

            VirtualArmor = 60;
			FollowersMax = 80;
			PackNecroReg( 130, 275 );
			OrnamentOfThePKer corner = new OrnamentOfThePKer();
			corner.Movable = false;
			AddItem( corner );
		return false;
		}
		else
		{
		// Second death: artifacts are handed out before the base death logic runs, and the base
		// result decides whether death proceeds.
		GiveArtifact( artys );   
		return base.OnBeforeDeath();
		}
		}
/// <summary>
/// Stage counter: 1 on creation and 2 after the first cancelled death. OnBeforeDeath and OnDamage
/// read it, and Serialize persists it.
/// </summary>
int form = 1;
      [Constructable] 
      public Almincrus() : base( AIType.AI_Super, FightMode.Closest, 0.2, 0.4 ) 
      { 
         // Form 1 uses body 400 and the equipment added below; OnBeforeDeath later swaps to body
         // 78 and new colors.
         Body = 400;
	 Name = "Almincrus";

            SetStr( 2500, 2500 );
            SetDex( 101, 250 );
            SetInt( 502, 700 );

            SetHits( 30000 );
            this.SetMana(500000);

            SetDamage( 5, 15 );

            SetDamageType( ResistanceType.Physical, 75 );
            SetDamageType( ResistanceType.Cold, 25 );

            SetResistance( ResistanceType.Physical, 35, 40 );
            SetResistance( ResistanceType.Fire, 45, 50 );
            SetResistance( ResistanceType.Cold, 75 );
            SetResistance( ResistanceType.Poison, 40, 50 );
            SetResistance( ResistanceType.Energy, 70 );

            SetSkill( SkillName.Wrestling, 90.1, 100.0 );
            SetSkill( SkillName.Swords, 90.1, 100.0 );
            SetSkill( SkillName.Tactics, 90.1, 100.0 );
            SetSkill( SkillName.MagicResist, 90.1, 100.0 );
            SetSkill( SkillName.Magery, 120.0 );
            SetSkill( SkillName.EvalInt, 100.0 );
            SetSkill( SkillName.Meditation, 120.1, 130.0 );
            VirtualArmor = 36;
	    Fame = 25000;
            Karma = -20000;
	LeatherGloves lgloves = new LeatherGloves();
	lgloves.Hue = 1109;
	AddItem( lgloves );

	Halberd weapon4 = new Halberd();
	weapon4.Hue = 1359;
	weapon4.Movable = false;
	AddItem( weapon4 );

	BoneHelm  helmet = new BoneHelm();
	helmet.Hue = 1109;
	AddItem( helmet );

	Necklace amulet = new Necklace();
	amulet.Hue = 1359;
	AddItem( amulet );

	Cloak cloak = new Cloak();
	cloak.Hue = 1175;
	AddItem( cloak );

        Kilt useless = new Kilt();
        useless.Hue = 1175;
        AddItem( useless );

	Sandals sandals = new Sandals();
	sandals.Hue = 1175;
	AddItem( sandals );

	

	
      
      } 
	public override OppositionGroup OppositionGroup
	{
		get{ return OppositionGroup.FeyAndUndead; }
	}

      public override void GenerateLoot() 
      { 
            AddLoot( LootPack.SuperBoss, 3 ); 
            AddLoot( LootPack.SuperBoss, 2 ); 
            AddLoot( LootPack.MedScrolls, 2 ); 
      }

      public override bool AlwaysMurderer{ get{ return true; } } 
      public override bool Unprovokable{ get{ return true; } } 


      /// <summary>
      /// Creates one shadow wyrm with a 100 hit seed and ties it to this creature as a temporary
      /// summon. The wyrm takes the attacker as its target and is placed on the attacker's own tile
      /// and map. A null attacker returns at once.
      /// </summary>
      private void SummonMob( Mobile attacker ) 
      { 
		if (attacker == null) return;

		ShadowWyrm spawned = new ShadowWyrm();
		spawned.HitsMaxSeed = 100; 

		int offsetX = this.X + Utility.RandomMinMax( -2, 3 );
		int offsetY = this.Y + Utility.RandomMinMax( -2, 3 ); 
		int offsetZ = this.Z; 
		
            	BaseCreature.SetTempSummon(this , spawned);

		spawned.Combatant = attacker; 
		spawned.MoveToWorld( new Point3D( attacker.X, attacker.Y, attacker.Z ), attacker.Map ); 
      } 



      /// <summary>
      /// Base damage handling always runs first; summons are skipped when there is no attacker or
      /// the damage is self-inflicted.
      /// </summary>
      public override void OnDamage( int amount, Mobile attacker, bool willKill ) 
      { 
        base.OnDamage( amount, attacker, willKill );
	if ( attacker == null || attacker == this) return;

	// A 1.5 percent roll per damage event, in form 1 only. Utility.Random(1, 2) yields 1 or 2, so
	// each trigger adds one or two wyrms.
	if ( Utility.RandomDouble() < .015 && form == 1)
	{
		 for ( int i = Utility.Random( 1, 2 ); i > 0; i-- ) 
      		{ 
		 	SummonMob( attacker ); 
         	} 
	}
      } 

      public Almincrus( Serial serial ) : base( serial ) 
      { 
      } 

      public override void Serialize( GenericWriter writer ) 
      { 
         base.Serialize( writer ); 

         // Version 0 layout is the version int, then form; Deserialize reads them in the same
         // order.
         writer.Write( (int) 0 ); // version 
	  writer.Write(form);
      } 

      public override void Deserialize( GenericReader reader ) 
      { 
         base.Deserialize( reader ); 

         int version = reader.ReadInt(); 
	    form = reader.ReadInt( );
      } 
   } 
}
