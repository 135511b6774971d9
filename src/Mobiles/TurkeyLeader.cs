/*
 * A turkey that splits when it dies. While Stage is above zero, OnBeforeDeath spawns one to three
 * smaller copies with Stage one lower, so a single default turkey yields generations down to Stage
 * 0, whose members die without splitting. Stage is saved, so a loaded turkey keeps its place in
 * the chain.
 */
using System;
using Server;
using Server.Mobiles;
using Server.Misc;
using Server.Items;
using Server.Network;

namespace Server.Mobiles
{
	[CorpseName( "the remains of a turkey" )]
	public class TurkeyLeader : BaseCreature
	{
		public override Server.Items.WeaponAbility GetWeaponAbility()
		{
			// Four of the six cases give Bleed Attack and two give Armor Ignore, so two thirds of
			// rolls bleed.
			switch ( Utility.Random( 6 ) )
			{
				case 0: return Server.Items.WeaponAbility.ArmorIgnore;
				case 1: return Server.Items.WeaponAbility.BleedAttack;
				case 2: return Server.Items.WeaponAbility.BleedAttack;
				case 3: return Server.Items.WeaponAbility.BleedAttack;
				case 4: return Server.Items.WeaponAbility.BleedAttack;
				case 5: return Server.Items.WeaponAbility.ArmorIgnore;
			}
			return Server.Items.WeaponAbility.BleedAttack;
		}

		[Constructable]
		public TurkeyLeader()
			: this( 1.0 )
		{
		}

		/// <summary>
		/// The initializer gives every new turkey Stage 5; spawned children have it overwritten
		/// right after construction.
		/// </summary>
		public int Stage = 5;

		[Constructable]
		public TurkeyLeader( double factor )
			: base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			this.Name = "a turkey";
			this.Body = 95;
			this.BaseSoundID = 402;

			this.SetStr( (int)( 200 * factor ) );
			this.SetDex( (int)( 1000 * factor ) );
			this.SetInt( (int)( 100 * factor ) );
			this.SetHits( (int)( 1000 * factor ) );
			// Mana stays at 2500 for any factor; only Str, Dex, Int and Hits scale.
			this.SetMana( 2500 );

			this.SetDamage( 6, 18 );

			this.SetDamageType( ResistanceType.Physical, 100 );

			this.SetResistance( ResistanceType.Physical, 40, 48 );
			this.SetResistance( ResistanceType.Fire, 30, 36 );
			this.SetResistance( ResistanceType.Cold, 30, 36 );
			this.SetResistance( ResistanceType.Poison, 35, 40 );
			this.SetResistance( ResistanceType.Energy, 25, 30 );

			this.SetSkill( SkillName.MagicResist, 80.0, 90.0 );
			this.SetSkill( SkillName.Tactics, 110.0, 135.0 );
			this.SetSkill( SkillName.Anatomy, 110.0, 135.0 );
			this.SetSkill( SkillName.Wrestling, 120.0, 160.0 );

			this.Fame = 7500;
			this.Karma = -7500;

			this.VirtualArmor = 28;

			// Bronze drops on about 1 percent of spawns. Otherwise a fresh roll gives silver about
			// 0.5 percent of the time, so at most one token is packed.
			if ( 0.01 >= Utility.RandomDouble() )
			{
				PackItem( new Server.Items.BronzeToken() );
			}
			else if ( 0.005 >= Utility.RandomDouble() )
			{
				PackItem( new Server.Items.SilverToken() );
			}
		}

		public override bool OnBeforeDeath()
		{
			if ( this.Stage <= 0 )
			{
				return base.OnBeforeDeath();
			}

			for (int i = 1 + Utility.Random( 3 ); i > 0; i-- )
			{
				// Each child lands on a random tile within one step of the parent, two units
				// higher.
				int xLoc = this.X - 1 + Utility.Random( 3 );
				int yLoc = this.Y - 1 + Utility.Random( 3 );
				// Child size comes from the parent's Stage, not its factor. Example: a Stage 5
				// parent makes children at factor 0.5 (Str 100, Dex 500, Int 50, Hits 500) with
				// Stage 4. A Stage 1 parent makes factor 0.1 children at Stage 0.
				TurkeyLeader turkeyBoss = new TurkeyLeader( 0.1 * this.Stage );
				turkeyBoss.Stage = this.Stage - 1;
				turkeyBoss.MoveToWorld( new Point3D( xLoc, yLoc, this.Z + 2 ), this.Map );
				turkeyBoss.Team = this.Team;
				Effects.SendLocationEffect( new Point3D( xLoc, yLoc, this.Z + 2 ), this.Map, 0x3728, 13, 1, 0x461, 4 );
			}
			return base.OnBeforeDeath();
		}

		public override void GenerateLoot()
		{
			this.AddLoot( LootPack.Rich, 3 );
			this.AddLoot( LootPack.SuperBoss, 2 );
		}

		public override int Meat{ get{ return 10; } }
		public override MeatType MeatType{ get{ return MeatType.Bird; } }
		public override int Feathers{ get{ return 100; } }
		public override bool CantbeSupreme{ get{ return true; } }
		public override bool CantbeParagon{ get{ return true; } }

		public TurkeyLeader( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version

			//Version 0
			writer.Write( (int) Stage );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();

			//Version 0
			Stage = reader.ReadInt();
		}
	}
}
