/*
 * Defines a mage-AI ghost that attacks the closest target. Its stats are rolled from fixed ranges
 * when it is built, and it drops a meagre loot pack and resists weaker poisons. Its save holds
 * only a version number after the base creature's data.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// A soul Hel summons to weaken her attackers.
	/// </summary>
	[CorpseName( "a ghostly corpse" )]
	public class Ghost : BaseCreature
	{
		[Constructable]
		public Ghost() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a ghost";
			Body = 26;
			BaseSoundID = 0x482;
			Hue = 0x4001;

			// Each Set call with two numbers rolls a value inside that range for every new ghost,
			// so Str lands somewhere from 76 to 100.
			SetStr( 76, 100 );
			SetDex( 76, 95 );
			SetInt( 36, 60 );

			SetHits( 46, 60 );

			SetDamage( 7, 11 );

			// Damage splits evenly between physical and cold, and the two shares add up to 100.
			SetDamageType( ResistanceType.Physical, 50 );
			SetDamageType( ResistanceType.Cold, 50 );

			SetResistance( ResistanceType.Physical, 25, 30 );
			SetResistance( ResistanceType.Fire, 5, 10 );
			SetResistance( ResistanceType.Cold, 15, 25 );
			SetResistance( ResistanceType.Poison, 10, 20 );
			SetResistance( ResistanceType.Energy, 5, 10 );

			SetSkill( SkillName.EvalInt, 55.1, 70.0 );
			SetSkill( SkillName.Magery, 55.1, 70.0 );
			SetSkill( SkillName.MagicResist, 55.1, 70.0 );
			SetSkill( SkillName.Tactics, 45.1, 60.0 );
			SetSkill( SkillName.Wrestling, 45.1, 55.0 );

			Fame = 4000;
			Karma = -4000;

			VirtualArmor = 28;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Meager );
		}

		/// <summary>
		/// Poison of Regular strength or weaker has no effect on it; stronger levels still do.
		/// </summary>
		public override Poison PoisonImmune { get { return Poison.Regular; } }

		public Ghost( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Writes version 0 after the base data. Deserialize reads the same int at the same
			// place, or every later field in the save would shift.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			reader.ReadInt();
		}
	}
}
