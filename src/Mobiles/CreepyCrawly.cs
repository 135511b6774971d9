/*
 * Defines a hued melee creature of middling strength with Poisoning skill. Its hits carry Regular
 * poison and its immunity is set at the same level. It drops poor loot and saves only a version
 * number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Halloween spider the Creepy Crawlys quest asks players to kill.
	/// </summary>
	[CorpseName( "a creepy crawly corpse" )]
	public class CreepyCrawly : BaseCreature
	{
		[Constructable]
		public CreepyCrawly() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a creepy crawly";
			Body = 28;
			BaseSoundID = 0x388;
			Hue = 1175;

			SetStr( 76, 100 );
			SetDex( 76, 95 );
			SetInt( 36, 60 );

			SetHits( 46, 60 );

			SetDamage( 5, 13 );

			// Damage is 70 physical and 30 poison, adding to 100.
			SetDamageType( ResistanceType.Physical, 70 );
			SetDamageType( ResistanceType.Poison, 30 );

			SetResistance( ResistanceType.Physical, 20, 25 );
			SetResistance( ResistanceType.Fire, 10, 20 );
			SetResistance( ResistanceType.Cold, 10, 20 );
			SetResistance( ResistanceType.Poison, 25, 35 );
			SetResistance( ResistanceType.Energy, 10, 20 );

			// Skill ranges start just above a round figure, so Poisoning, for one, lands between
			// 60.1 and 80.0.
			SetSkill( SkillName.Poisoning, 60.1, 80.0 );
			SetSkill( SkillName.MagicResist, 25.1, 40.0 );
			SetSkill( SkillName.Tactics, 35.1, 50.0 );
			SetSkill( SkillName.Wrestling, 50.1, 65.0 );

			Fame = 600;
			Karma = -600;

			VirtualArmor = 16;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Poor );
		}

		/// <summary>
		/// Immunity and the poison on its hits are both set at the Regular level.
		/// </summary>
		public override Poison PoisonImmune { get { return Poison.Regular; } }
		public override Poison HitPoison { get { return Poison.Regular; } }

		public CreepyCrawly( Serial serial ) : base( serial )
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
