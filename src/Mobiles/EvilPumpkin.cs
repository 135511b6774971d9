/*
 * Defines a hued melee creature whose body is picked at random from two values. It deals physical
 * and fire damage and drops average loot. It saves only a version number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Minion of the Evil Pumpkin King that the Evil Unleashed quest asks players to kill.
	/// </summary>
	[CorpseName( "an evil pumpkin corpse" )]
	public class EvilPumpkin : BaseCreature
	{
		[Constructable]
		public EvilPumpkin() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "an evil pumpkin";
			// Utility.RandomList picks one of the two listed bodies for each new instance, with
			// equal chance.
			Body = Utility.RandomList( 1246, 1247 );
			BaseSoundID = 0x3E9;
			Hue = 1161;

			SetStr( 176, 205 );
			SetDex( 66, 85 );
			SetInt( 36, 60 );

			// Hits of 106 to 123 are set apart from strength's 176 to 205.
			SetHits( 106, 123 );

			SetDamage( 8, 12 );

			// Damage splits 60 physical and 40 fire, adding to 100.
			SetDamageType( ResistanceType.Physical, 60 );
			SetDamageType( ResistanceType.Fire, 40 );

			SetResistance( ResistanceType.Physical, 30, 40 );
			SetResistance( ResistanceType.Fire, 15, 25 );
			SetResistance( ResistanceType.Cold, 20, 30 );
			SetResistance( ResistanceType.Poison, 25, 35 );
			SetResistance( ResistanceType.Energy, 15, 25 );

			SetSkill( SkillName.MagicResist, 45.1, 60.0 );
			SetSkill( SkillName.Tactics, 60.1, 75.0 );
			SetSkill( SkillName.Wrestling, 60.1, 75.0 );

			Fame = 2500;
			Karma = -2500;

			VirtualArmor = 30;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Average );
		}

		public EvilPumpkin( Serial serial ) : base( serial )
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

			// Reads back only the version number that Serialize wrote, so the stream stays aligned
			// with the base data.
			reader.ReadInt();
		}
	}
}
