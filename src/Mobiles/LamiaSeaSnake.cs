/*
 * Defines a melee sea snake that hunts the closest target. It deals half physical and half poison
 * damage, poisons on hit, and shrugs off poison up to Greater. It drops a meagre loot pack and
 * saves only a version number after the base data.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Sea snake Queen Lamia sends after her attackers.
	/// </summary>
	[CorpseName( "a sea snake corpse" )]
	public class LamiaSeaSnake : BaseCreature
	{
		[Constructable]
		public LamiaSeaSnake() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a sea snake";
			Body = 52;
			BaseSoundID = 0xDB;
			Hue = 0x59E;

			SetStr( 86, 110 );
			SetDex( 96, 115 );
			SetInt( 16, 30 );

			SetHits( 52, 66 );

			SetDamage( 5, 11 );

			SetDamageType( ResistanceType.Physical, 50 );
			SetDamageType( ResistanceType.Poison, 50 );

			SetResistance( ResistanceType.Physical, 25, 30 );
			SetResistance( ResistanceType.Fire, 5, 10 );
			SetResistance( ResistanceType.Cold, 20, 30 );
			// Poison resistance rolls 70 to 80, far above its other resistances, which stay
			// between 5 and 30.
			SetResistance( ResistanceType.Poison, 70, 80 );
			SetResistance( ResistanceType.Energy, 10, 15 );

			SetSkill( SkillName.Poisoning, 50.1, 70.0 );
			SetSkill( SkillName.MagicResist, 25.1, 40.0 );
			SetSkill( SkillName.Tactics, 45.1, 60.0 );
			SetSkill( SkillName.Wrestling, 60.1, 80.0 );

			Fame = 1500;
			Karma = -1500;

			VirtualArmor = 20;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Meager );
		}

		/// <summary>
		/// Immunity and hit poison are both Greater. Since a level at or below the immunity has no
		/// effect, its own bite can't poison another sea snake.
		/// </summary>
		public override Poison PoisonImmune { get { return Poison.Greater; } }
		public override Poison HitPoison { get { return Poison.Greater; } }

		public LamiaSeaSnake( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0; Deserialize reads this int back at the same position.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			reader.ReadInt();
		}
	}
}
