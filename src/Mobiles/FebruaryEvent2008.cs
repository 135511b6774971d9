/*
 * Defines the creatures of a valentine event. When cupid takes damage it may speak, summoning an
 * aids creature on one of its speech rolls. Separately, it has a 10% chance per hit of summoning a
 * cupidminion. Both summons appear on the attacker's tile, join cupid's team and target that
 * attacker. Before a cupidminion dies, it has about a 4% chance of giving one random item from
 * artylist to a random mobile with looting rights.
 */
using System;
using Server;
using System.Collections;
using System.Collections.Generic;
using Server.Items;

namespace Server.Mobiles
{
	[CorpseName( "aids remains" )]
	public class aids : BaseCreature
	{
		public override Items.WeaponAbility GetWeaponAbility()
     	{
          // Random(3) yields 0 to 2. Cases 0 and 2 both give BleedAttack, so the odds are 2/3
          // bleed and 1/3 mortal strike.
          switch ( Utility.Random( 3 ) )
          {
               case 0: return Items.WeaponAbility.BleedAttack;
               case 1: return Items.WeaponAbility.MortalStrike;
               case 2: return Items.WeaponAbility.BleedAttack;
               default: return Items.WeaponAbility.BleedAttack;
          }
     	}

		[Constructable]
		public aids () : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.029, 0.029 )
		{
			Name = "AIDS";
			BodyValue = 0x110;
			// Random(3) adds 0 to 2, so the hue is 1266, 1267 or 1268.
			Hue = 1266 + Utility.Random(3);

			SetDamage( 6, 13 );

            SetDamageType( ResistanceType.Physical,  0 );
            // All melee damage is poison.
            SetDamageType( ResistanceType.Poison,  100 );
            
            SetResistance( ResistanceType.Physical, 80 );
            SetResistance( ResistanceType.Fire, 10 );
            SetResistance( ResistanceType.Cold, 60 );
            SetResistance( ResistanceType.Poison, 100 );
            SetResistance( ResistanceType.Energy, 60 );

			SetStr( 90, 160 );
			SetDex( 70, 90 );
			SetInt( 125, 205 );

			SetSkill( SkillName.Tactics, 100, 120.0 );
			SetSkill( SkillName.Focus, 100, 120.0 );
			SetSkill( SkillName.Wrestling, 100, 120.0 );

			Fame = 2900;
			Karma = -3000;
		}

      	public override void OnDeath( Container c )
      	{
			base.OnDeath(c);
		}

		/// <summary>
		/// Hits apply Deadly poison, and the creature is immune up to Greater.
		/// </summary>
		public override Poison HitPoison{ get{ return Poison.Deadly; } }
        public override Poison PoisonImmune { get { return Poison.Greater; } }

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich );
		}

		public aids( Serial serial ) : base( serial )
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
		}
	}

	[CorpseName( "a cupid minion corpse " )]
	public class cupidminion : BaseCreature
	{
		/// <summary>
		/// Each of the six types has a 1/6 chance.
		/// </summary>
		private static Type[] artylist = new Type[] { 
		typeof( randomartydeed ),
		typeof( ClothingBlessDeed ),
        typeof(pigmentsoffel),
		typeof( skilldeed ),
		typeof( GargoylesPickaxe ), 
		typeof( SOS ) 
		};

		public void GiveArtifact()
		{
			// Goes on only when the roll is 0.04 or lower, about a 4% chance.
			if ( 0.04 < Utility.RandomDouble() )
				return;
			ArrayList list = new ArrayList();

			// Only damagers flagged with m_HasRight can be picked. If none qualify, nothing is
			// given.
			List<DamageStore> rights = GetLootingRights( this.DamageEntries, this.HitsMax );
			for ( int i = rights.Count - 1; i >= 0; --i )
			{
				DamageStore ds = rights[i];

				if ( ds.m_HasRight )
					list.Add( ds.m_Mobile );
			}

			if ( list.Count == 0 ) 
				return;

			// Every qualifying mobile has an equal chance.
			Mobile killer = (Mobile)list[Utility.Random(list.Count)];

			Item item = Loot.Construct( artylist[ Utility.Random( artylist.Length ) ] );
			killer.SendMessage( 0xC8, "You have been rewarded for your valor!" );

			Container pack = killer.Backpack;

			// If the killer has no backpack or it refuses the item, the reward goes to the bank
			// box instead.
			if ( pack == null || !pack.TryDropItem( killer, item, false ) )
				killer.BankBox.DropItem( item );
		}

		public override bool OnBeforeDeath()
		{
			// The reward roll runs before the base death handling, and its outcome does not change
			// the value returned.
			GiveArtifact();
			return base.OnBeforeDeath();
		}
		[Constructable]
		public cupidminion () : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.049, 0.059 )
		{
			Name = "A Cupid Minion";
			BodyValue = 0x80;
			Hue = 1278;

			SetDamage( 3, 6 );

            SetDamageType( ResistanceType.Physical,  100 );
            
            SetResistance( ResistanceType.Physical, 30 );
            SetResistance( ResistanceType.Fire, 30 );
            SetResistance( ResistanceType.Cold, 30 );
            SetResistance( ResistanceType.Poison, 30 );
            SetResistance( ResistanceType.Energy, 30 );

			SetStr( 70, 100 );
			SetDex( 20, 50 );
			SetInt( 125, 205 );

			SetSkill( SkillName.MagicResist, 100, 120.0 );
			SetSkill( SkillName.Focus, 100, 120.0 );
			SetSkill( SkillName.Magery, 100, 120.0 );
			SetSkill( SkillName.EvalInt, 10, 15.0 );
			SetSkill( SkillName.Meditation, 100, 250.0 );

			Fame = 1400;
			Karma = -1000;
			
			// Random(150) gives 60 to 209 gold.
			Gold g = new Gold( 60 + Utility.Random( 150 ) );
			g.Hue = 1278;
			g.Name = "Wubby Money";
			PackItem( g );

		}

      public override void OnDeath( Container c )
      {
			base.OnDeath(c);
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich );
		}

		public cupidminion( Serial serial ) : base( serial )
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
		}
	}

	[CorpseName( "a cupid corpse " )]
	public class cupid : BaseCreature
	{
		[Constructable]
		public cupid () : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.049, 0.059 )
		{
			Name = "A Dread Cupid";
			BodyValue = 0x7B;
			Hue = 1278;

			SetDamage( 13, 17 );

            SetDamageType( ResistanceType.Physical, 60 );
            SetDamageType( ResistanceType.Fire, 20 );
            SetDamageType( ResistanceType.Poison, 20 );
            
            SetResistance( ResistanceType.Physical, 70 );
            SetResistance( ResistanceType.Fire, 70 );
            SetResistance( ResistanceType.Cold, 70 );
            SetResistance( ResistanceType.Poison, 70 );
            SetResistance( ResistanceType.Energy, 70 );

			SetStr( 250, 400 );
			SetDex( 70, 125 );
			SetInt( 25, 45 );

			SetSkill( SkillName.MagicResist, 100, 120.0 );
			SetSkill( SkillName.Focus, 100, 120.0 );
			SetSkill( SkillName.Archery, 100, 120.0 );
			SetSkill( SkillName.Tactics, 110, 120.0 );
			SetSkill( SkillName.Anatomy, 100, 120.0 );
			SetSkill( SkillName.Magery, 100, 120.0 );
			SetSkill( SkillName.Necromancy, 100, 120.0 );
			SetSkill( SkillName.SpiritSpeak, 100, 120.0 );

			Fame = 14000;
			Karma = -15000;

			Bow toGive = new Bow();
			// AddItem equips the bow, so cupid carries it.
			this.AddItem( toGive );

			// Gives 600 to 2099 gold.
			Gold g = new Gold( 600 + Utility.Random( 1500 ) );
			g.Hue = 1278;
			g.Name = "Wubby Money";
			PackItem( g );

			// Packs 50 to 70 arrows, inclusive.
			PackItem ( new Arrow( Utility.RandomMinMax( 50, 70 ) ) );

		}

      public override void OnDeath( Container c )
      {
			base.OnDeath(c);
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich );
		}

		public override void OnDamage(int amount, Mobile attacker, bool willKill)
		{
			// Damage with no attacker triggers no speech and no summons.
			if ( attacker == null )
				return;

			Map map = this.Map;

			// Each of the five speech values has a 1/30 chance. Only value 15 also summons an aids
			// creature.
			int talk = Utility.Random (30);
			if (talk == 0 )
				Say ( "Love hurts!" );
			else if (talk == 6)
				Say ( "Will you be my valentine?" );
			else if (talk == 15)
			{
				Say ( "I told you, you should use protection!" );
				
				aids d = new aids();
				d.Team = this.Team;
				d.Combatant = attacker;
				// The summon appears at the attacker's coordinates on cupid's map and is already
				// set to fight that attacker.
				d.MoveToWorld (new Point3D( attacker.X, attacker.Y, attacker.Z ), map );
			}
			else if (talk == 26)
				Say ( "You know you want to die! With me!" );
			else if (talk == 28)
				Say ( "Be my true love, OR DIE!" );

			// This 10% roll is independent of the speech roll, so one hit can summon both
			// creatures.
			if ( 0.1 > Utility.RandomDouble() )
			{
				cupidminion h = new cupidminion();
				h.Team = this.Team;
				h.Combatant = attacker;
				h.MoveToWorld (new Point3D( attacker.X, attacker.Y, attacker.Z ), map );

			}
		}
		public cupid( Serial serial ) : base( serial )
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
		}
	}
}
