/*
 * Defines the Malkilus boss, a fast undead-faction creature that punishes both sides of every
 * melee exchange with extra damage and stamina and mana loss. Once below 4000 hits, it may call
 * batches of weak reaper summons onto the attacker when damaged, with a saved counter limiting the
 * total. The artys list goes to GiveArtifact on death, and a 35 percent roll at creation packs a
 * Reaper's Axe.
 */
using System;
using Server.Misc;
using Server.Items;
using Server.Mobiles;

namespace Server.Mobiles
{
    [CorpseName("the remains of Malkilus")]
    public class Malkilus : basedemitel
    {
        /// <summary>
        /// Artifact types handed to GiveArtifact in OnBeforeDeath.
        /// </summary>
        private static Type[] artys = new Type[] { typeof(MalkilusRightArm), typeof(CrownOfDisorder), typeof(MalkilusTaintedBracelet) };

		/// <summary>
		/// Running total of reapers spawned by OnDamage. Game masters can see and change it through
		/// TreesSpawned, and it is saved from version 1 on.
		/// </summary>
		private int treesspawned;
		public override int ManaMax { get { return 15000; } }

        public override WeaponAbility GetWeaponAbility()
        {
            // Even odds between bleed attack and paralyzing blow.
            if (!Utility.RandomBool())
                return WeaponAbility.BleedAttack;
                return WeaponAbility.ParalyzingBlow;
        }
        [CommandProperty(AccessLevel.GameMaster)]
        public int TreesSpawned
        {
            get { return this.treesspawned; }
            set { this.treesspawned = value; }
        }
		
		
		public override bool OnBeforeDeath()   
		{   
			GiveArtifact( artys );   
			return base.OnBeforeDeath();
		}

		      [Constructable]
      public Malkilus() : base( AIType.AI_Super, FightMode.Evil, 0.2, 0.4 )
      {
		Name = "Malkilus";
              Title = "The Cursed Tree Spirit";

      Body = 285;

      Hue = 1175;

      SetStr( 1000, 1500);
      SetDex( 100, 250 );
      SetInt( 2000, 2200 );



      SetHits( 100000 );
      this.SetMana(500000);


      // All three speeds are set to 0.11 seconds, replacing the 0.2 and 0.4 passed to the base
      // constructor.
      ActiveSpeed = 0.11;
      CurrentSpeed = 0.11;
      PassiveSpeed = 0.11;
      
      
      SetDamage( 33, 39 );

      SetDamageType( ResistanceType.Physical, 50 );
      SetDamageType( ResistanceType.Poison, 50 );

      SetResistance( ResistanceType.Physical, 80, 90 );
      SetResistance( ResistanceType.Fire, 5, 10 );
      SetResistance( ResistanceType.Cold, 30, 50 );
      SetResistance( ResistanceType.Poison, 100, 100 );
      SetResistance( ResistanceType.Energy, 40, 50 ); 
		
	SetSkill( SkillName.Anatomy, 100.0 );
      SetSkill( SkillName.EvalInt, 110.0, 130.0 );
      SetSkill( SkillName.Magery, 100.0, 140.0 );
      SetSkill( SkillName.Meditation, 500.0, 500.0 );
      SetSkill( SkillName.MagicResist, 200.0, 200.0 );
      SetSkill( SkillName.Tactics, 120.0, 120.0 ); 
        SetSkill(SkillName.Wrestling, 120.0, 120.0);



      Fame = 25000;
      Karma = -25000;
      VirtualArmor = 120;

		if (Utility.RandomDouble() < 0.35)
		{
			PackItem(new ReapersAxe());
		}
      }
      

      public override void GenerateLoot()
      {
         AddLoot( LootPack.SuperBoss, 4 );
	       AddLoot( LootPack.UltraRich, 1 );
	       AddLoot( LootPack.Gems, 1 );
      }

	public override OppositionGroup OppositionGroup
	{
		get{ return OppositionGroup.FeyAndUndead; }
	}

	public override int GetAngerSound()
	{
		return 0x175;
	}

	public override int GetIdleSound()
	{
		return 0x19D;
	}

	public override int GetAttackSound()
	{
		return 0x28B;
	}

      public override bool BleedImmune{ get{ return true; } }
      public override bool BardImmune { get { return true; } }


	public override int GetHurtSound()
	{
		return 0x2A0;
	}

	public override int GetDeathSound()
	{
		return 0x108;
	}
		public override void OnGaveMeleeAttack( Mobile defender )
		{
			base.OnGaveMeleeAttack( defender );
			if ( defender == null || defender == this) return;

                // Utility.Random(10, 10) yields 10 to 19, and damage, stamina and mana each get
                // their own roll. One swing might add 12 damage and take 17 stamina and 10 mana.
                defender.Damage(Utility.Random(10, 10), this);
                defender.Stam -= Utility.Random(10, 10);
                defender.Mana -= Utility.Random(10, 10);
		}

		public override void OnGotMeleeAttack( Mobile attacker )
		{
			base.OnGotMeleeAttack( attacker );
			if ( attacker == null || attacker == this) return;

                attacker.Damage(Utility.Random(10, 10), this);
                attacker.Stam -= Utility.Random(10, 10);
                attacker.Mana -= Utility.Random(10, 10);
		}
		public override void OnDamage(int amount, Mobile attacker, bool willKill)
		{
			base.OnDamage(amount, attacker, willKill);
			if ( attacker == null || attacker == this) return;
			    // Every damage event costs the attacker 1 to 3 stamina and 1 to 3 mana before the
			    // summon check.
			    attacker.Stam -= Utility.Random(1, 3);
                attacker.Mana -= Utility.Random(1, 3);

            // The 8 percent roll counts only below 4000 hits and while the counter is at most 250.
            // The cap is checked once per batch, so a batch of up to three starting at 250 can
            // reach 253.
            if (0.08 > Utility.RandomDouble() && Hits < 4000 && treesspawned <= 250)
                {
                // Sets the attacker's stamina to 0 to 10, regardless of its previous value.
                attacker.Stam = Utility.Random(11);
                for ( int i = Utility.Random( 1, 3 ); i > 0; i-- )
					{
                    treesspawned++;
					BaseCreature spawn = new Reaper(false);
					spawn.AI = AIType.AI_Super;
					spawn.SetSkill( SkillName.Necromancy, 90.0, 120.0  );
					spawn.SetSkill( SkillName.SpiritSpeak, 90.0, 120.0  );
                    spawn.HitsMaxSeed = 100;
                    spawn.Hits = 100;
                    spawn.Hue = 1175;
                    spawn.ManaMaxSeed = 1000;
                    spawn.Mana = 1000;
                    spawn.Team = this.Team;
					// Bound to this boss as summon master and marked to be dispelled when it dies;
					// the shared Team keeps the reapers on its side.
					spawn.SummonMaster = this;
					spawn.dispelonsummonerdeath = true;

                    spawn.Combatant = attacker;
                    spawn.MoveToWorld(new Point3D(attacker.X, attacker.Y, attacker.Z), attacker.Map);
					}

                }
        }

      public Malkilus( Serial serial ) : base( serial )
      {
      }

      public override void Serialize( GenericWriter writer )
      {
         base.Serialize( writer );

         // Version 1 writes treesspawned after the version. Deserialize reads it only for version
         // 1 or later, leaving 0 for older saves.
         writer.Write( (int) 1 );
	 writer.Write( treesspawned );
      }

      public override void Deserialize( GenericReader reader )
      {
         base.Deserialize( reader );

         int version = reader.ReadInt();

	 if ( version >= 1 )
		treesspawned = reader.ReadInt();
      }
   }

}
