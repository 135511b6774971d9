/*
 * Defines the Blood Beast boss and the blood puddle item it leaves behind. When damaged, the beast
 * may schedule several delayed callbacks that each drop a BeastyBlood puddle beside it. Every
 * puddle carries its own timer that, after 5 to 20 seconds, turns it into a blood elemental
 * summoned for the beast if the beast is still alive, then deletes the puddle. Melee swings in
 * either direction can also trigger a life drain that damages every harmable mobile within 8 tiles
 * and heals the beast by the same amounts. On death the artys list is handed to GiveArtifact.
 */
using System;
using System.Collections;
using Server.ContextMenus;
using Server.Items;
using Server.Gumps;
using Server.Misc;
using Server.Network;
using Server.Spells;
using Server.Spells.Fourth;
using Server;
using Server.Mobiles;
using Server.Engines.Quests;
using Server.Engines.CannedEvil;

namespace Server.Mobiles
{
   [CorpseName( "the remains of a blood beast" )]
    public class BloodBeast : basedemitel
	{
      private Type[] artys = new Type[] {	typeof( CircleOfBlood ),
								typeof( PseudoVampiricFang )
							  };
        public override bool IgnoreYoungProtection{ get{ return Core.ML; } }
        public override bool AlwaysMurderer { get { return true; } }
        /// <summary>
        /// Utility.Random(6) gives 0 to 5, and 0 falls through default into case 1. Whirlwind
        /// therefore has 3 in 6 odds, bleed 2 in 6 and infectious strike 1 in 6.
        /// </summary>
        public override WeaponAbility GetWeaponAbility()
		{
			switch ( Utility.Random( 6 ) )
			{
				default:
				case 1: return WeaponAbility.WhirlwindAttack;
                case 2: return WeaponAbility.WhirlwindAttack; 
				case 3: return WeaponAbility.BleedAttack; 
                case 4: return WeaponAbility.BleedAttack; 
                case 5: return WeaponAbility.InfectiousStrike;
			}
		}
		public override bool OnBeforeDeath()   
		{   
			GiveArtifact( artys );   
			return base.OnBeforeDeath();
		}
      [Constructable]
		public BloodBeast() : base( AIType.AI_Melee, FightMode.Closest, 0.2, 0.4 )
		{
         this.Name = "The Blood Beast";
		 this.Body = 318;
         this.Hue = 1644;
		this.SetStr( 2000, 2000 );
		this.SetDex( 200, 200 );
		this.SetInt( 1000, 1000 );
		this.SetHits( 100000 );
		this.SetMana( 500000 );
		this.SetDamage( 25, 38 );
        this.SetDamageType(ResistanceType.Poison, 25);
        this.SetDamageType(ResistanceType.Cold, 50);
        this.SetDamageType(ResistanceType.Physical, 0);
        this.SetDamageType(ResistanceType.Fire, 25);

        this.SetResistance(ResistanceType.Physical, 100, 100);
        this.SetResistance(ResistanceType.Fire, 70, 80);
        this.SetResistance(ResistanceType.Cold, 40, 50);
        this.SetResistance(ResistanceType.Poison, 50, 60);
        this.SetResistance(ResistanceType.Energy, 10, 20);
		this.SetSkill( SkillName.Poisoning, 200.0, 200.0 );
		this.SetSkill( SkillName.Meditation, 200.0, 200.0 );
        this.SetSkill(SkillName.MagicResist, 450.0, 450.0);

        this.SetSkill(SkillName.Tactics, 120.0, 120.0);
        this.SetSkill(SkillName.Wrestling, 100, 130.0);
		this.VirtualArmor = 80;

        BaseSoundID = 1001; 
      }
		
      public override void OnDamage( int amount, Mobile from, bool willKill ) 
      { 
		// A 2.5 percent roll per damage event from another mobile. 1 + Utility.Random(5) schedules
		// 1 to 5 puddles, all firing half a second later with the attacker passed as state.
		if ( from != null && from != this && 0.025 > Utility.RandomDouble() )
		{
          		for ( int i = 1 + Utility.Random( 5 ); i > 0; i-- )
          		{ 
         			Timer.DelayCall( TimeSpan.FromSeconds( 0.5 ), new TimerStateCallback( CreateBlood_Callback ), from ); 
          		} 
		}
	 	base.OnDamage( amount, from, willKill );
      } 

      /// <summary>
      /// The state object is the attacker, but only its map is used; the puddle lands within one
      /// tile of the beast, at the beast's Z. Nothing is placed if the attacker has no map.
      /// </summary>
      public virtual void CreateBlood_Callback( object state ) 
      { 
         Mobile m = (Mobile)state; 
         Map map = m.Map; 

         if ( map == null ) 
            return; 

         int x = this.X + Utility.RandomMinMax( -1, 1 ); 
         int y = this.Y + Utility.RandomMinMax( -1, 1 ); 
         int z = this.Z; 

         BeastyBlood i = new BeastyBlood( this ); 
         i.Hue = 0;
		i.Name = "Beasty Blood";
         // Picks one of three graphics at random, replacing the item ID set by the BeastyBlood
         // constructor.
         switch ( Utility.Random( 3 ) ) 
         { 
	     	case 0: i.ItemID = 4650; break;
	     	case 1: i.ItemID = 4651; break;
	     	case 2: i.ItemID = 4653; break;
         } 
         i.MoveToWorld( new Point3D( x, y, z ), map ); 
      } 

	 public override void GenerateLoot() 
	 { 
             AddLoot(LootPack.SuperBoss, 2); 
             AddLoot(LootPack.UltraRich, 3); 
             AddLoot(LootPack.MedScrolls, 2); 
	 }

      /// <summary>
      /// Targets are gathered first and harmed afterwards, so damage and effects do not run while
      /// the range enumeration is open. Each target rolls its own 20 to 60: a roll of 35 takes 35
      /// hits from that target and adds 35 to the beast.
      /// </summary>
      public void DrainLife()
      {
         ArrayList list = new ArrayList();

         foreach ( Mobile m in this.GetMobilesInRange( 8 ) )
         {
            if ( ShouldHarm( m ) )
               list.Add( m );
         }

         foreach ( Mobile m in list )
         {
            DoHarmful( m );

            m.FixedParticles( 0x374A, 10, 15, 5013, 0x496, 0, EffectLayer.Waist );
            m.PlaySound( 0x231 );

            m.SendMessage( "You feel the life drain out of you!" );

            int toHeal = Utility.RandomMinMax( 20, 60 );

            this.Hits += toHeal;
            m.Damage( toHeal, this );
         }
      }

      public override void OnGaveMeleeAttack( Mobile defender )
      {
         base.OnGaveMeleeAttack( defender );

         // A 10 percent chance per melee swing given; OnGotMeleeAttack applies the same roll to
         // swings received.
         if ( 0.10 >= Utility.RandomDouble() )
            DrainLife();
      }

      public override void OnGotMeleeAttack( Mobile attacker )
      {
         base.OnGotMeleeAttack( attacker );

         if ( 0.10 >= Utility.RandomDouble() )
            DrainLife();
      }

      public BloodBeast( Serial serial ) : base( serial )
      {
      }

      public override void Serialize( GenericWriter writer )
      {
         base.Serialize( writer );

         writer.Write( (int) 0 );
      }

      public override void Deserialize( GenericReader reader )
      {
         base.Deserialize( reader );

         int version = reader.ReadInt();
      }
   }

   /// <summary>
   /// Temporary floor item that hatches a blood elemental; Owner is the creature the elemental will
   /// serve.
   /// </summary>
   public class BeastyBlood : Item 
   { 
      private SpawnTimer m_Timer; 
      public Mobile Owner;

      public override string DefaultName
      {
         get { return "Beasty Blood"; }
      } 

      [Constructable] 
      public BeastyBlood( Mobile owner) : base( 3966 ) 
      { 
         Movable = false; 
         Hue = 1175;
         Owner = owner;
         
         // Each puddle runs its own one-shot timer from the moment it is created.
         m_Timer = new SpawnTimer( this ); 
         m_Timer.Start();
      } 

      public BeastyBlood( Serial serial ) : base( serial ) 
      { 
      } 

      public override void Serialize( GenericWriter writer ) 
      { 
         base.Serialize( writer ); 

         writer.Write( (int) 0 ); // version 
      } 

      public override void Deserialize( GenericReader reader ) 
      { 
         base.Deserialize( reader ); 

         int version = reader.ReadInt(); 
         // Timers are not part of the save and the SpawnTimer is only created in the constructor,
         // so a loaded puddle is deleted immediately.
         this.Delete();
      }

      private class SpawnTimer : Timer
      {
         private BeastyBlood m_Item;


         /// <summary>
         /// A single delay of 5 to 20 whole seconds, with no repeat interval.
         /// </summary>
         public SpawnTimer( BeastyBlood item ) : base( TimeSpan.FromSeconds( (int) ( Utility.RandomMinMax(5, 20 ) ) ) )
         {
            Priority = TimerPriority.FiftyMS;

            m_Item = item;
         }

         protected override void OnTick()
         {
            // Does nothing for a puddle that was already removed.
            if ( m_Item == null || m_Item.Deleted )
              return;

            // The elemental appears only while the owner is alive. The puddle is deleted in every
            // case that reaches this point.
            if( m_Item.Owner != null  && m_Item.Owner.Alive )
            {

               BaseCreature bcreature = new BloodElemental();

               BaseCreature.SetTempSummon(m_Item.Owner , bcreature);

               bcreature.MoveToWorld( m_Item.Location, m_Item.Map );
            }
               
               m_Item.Delete();
         }
      }
   } 
}
