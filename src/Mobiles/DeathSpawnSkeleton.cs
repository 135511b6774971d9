/*
 * Defines a low-level melee creature with only physical damage, immunity to bleeding, poison
 * immunity at the Lesser level and poor loot. It saves only a version number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Rises where the death spell strikes its target down.
	/// </summary>
	[CorpseName( "a skeletal corpse" )]
	public class DeathSpawnSkeleton : BaseCreature
	{
		[Constructable]
		public DeathSpawnSkeleton() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a skeleton";
			Body = 50;
			BaseSoundID = 0x48D;

			SetStr( 56, 80 );
			SetDex( 56, 75 );
			SetInt( 16, 40 );

			// Hits of 34 to 48 are below its strength of 56 to 80.
			SetHits( 34, 48 );

			SetDamage( 3, 7 );

			// The single physical type takes the full 100 of its damage.
			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 15, 20 );
			SetResistance( ResistanceType.Fire, 5, 10 );
			// Cold and poison resistances, up to 40 and 35, are well above fire's 10.
			SetResistance( ResistanceType.Cold, 25, 40 );
			SetResistance( ResistanceType.Poison, 25, 35 );
			SetResistance( ResistanceType.Energy, 5, 15 );

			SetSkill( SkillName.MagicResist, 45.1, 60.0 );
			SetSkill( SkillName.Tactics, 45.1, 60.0 );
			SetSkill( SkillName.Wrestling, 45.1, 55.0 );

			Fame = 450;
			Karma = -450;

			VirtualArmor = 16;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Poor );
		}

		/// <summary>
		/// BleedImmune answers true and PoisonImmune names the Lesser level for every instance.
		/// </summary>
		public override bool BleedImmune { get { return true; } }
		public override Poison PoisonImmune { get { return Poison.Lesser; } }

		public DeathSpawnSkeleton( Serial serial ) : base( serial )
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

			reader.ReadInt();
		}
	}
}
