/*
 * Defines a mid-level melee creature with only physical damage, no poison or immunity settings,
 * and meager loot. It saves only a version number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Helper Dolphinus calls when a spell hurts it.
	/// </summary>
	[CorpseName( "a renegade dolphin corpse" )]
	public class DolphinusRenegadeDolphin : BaseCreature
	{
		[Constructable]
		public DolphinusRenegadeDolphin() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a renegade dolphin";
			Body = 151;
			BaseSoundID = 0x8A;

			SetStr( 96, 120 );
			SetDex( 86, 105 );
			SetInt( 36, 60 );

			// Hits run 58 to 72, about six tenths of its strength range of 96 to 120.
			SetHits( 58, 72 );

			SetDamage( 6, 10 );

			// All of its damage is physical.
			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 25, 35 );
			SetResistance( ResistanceType.Fire, 10, 20 );
			SetResistance( ResistanceType.Cold, 20, 30 );
			SetResistance( ResistanceType.Poison, 15, 25 );
			SetResistance( ResistanceType.Energy, 10, 20 );

			SetSkill( SkillName.MagicResist, 45.1, 60.0 );
			SetSkill( SkillName.Tactics, 55.1, 70.0 );
			SetSkill( SkillName.Wrestling, 55.1, 70.0 );

			// Fame 1500 and karma -1500 sit between the skeleton's 450 and the pumpkin's 2500.
			Fame = 1500;
			Karma = -1500;

			VirtualArmor = 18;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Meager );
		}

		public DolphinusRenegadeDolphin( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );
		}

		/// <summary>
		/// Only the version number is read back, matching what Serialize wrote.
		/// </summary>
		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			reader.ReadInt();
		}
	}
}
