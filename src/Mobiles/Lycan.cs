/*
 * Defines a melee creature with purely physical damage, moderate rolled stats and average loot.
 * Carving its corpse gives one meat and seven hides. Saving keeps only a version number after the
 * base data.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Werewolf not yet grown to its full power, in the Lycan Woods by Wormwood.
	/// </summary>
	[CorpseName( "a lycan corpse" )]
	public class Lycan : BaseCreature
	{
		[Constructable]
		public Lycan() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a lycan";
			Body = 225;
			BaseSoundID = 0xE5;
			Hue = 1175;

			// Strength rolls 156 to 185, well above its dexterity and intelligence ranges.
			SetStr( 156, 185 );
			SetDex( 96, 115 );
			SetInt( 36, 60 );

			SetHits( 94, 111 );

			SetDamage( 9, 14 );

			// All damage is physical, so fire, cold, poison and energy resistances don't reduce
			// its hits.
			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 30, 40 );
			SetResistance( ResistanceType.Fire, 15, 25 );
			SetResistance( ResistanceType.Cold, 25, 35 );
			SetResistance( ResistanceType.Poison, 20, 30 );
			SetResistance( ResistanceType.Energy, 15, 25 );

			SetSkill( SkillName.MagicResist, 50.1, 65.0 );
			SetSkill( SkillName.Tactics, 65.1, 80.0 );
			SetSkill( SkillName.Wrestling, 70.1, 85.0 );

			Fame = 2500;
			Karma = -2500;

			VirtualArmor = 28;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Average );
		}

		/// <summary>
		/// These are the counts of meat and hides that carving the corpse yields.
		/// </summary>
		public override int Meat { get { return 1; } }
		public override int Hides { get { return 7; } }

		public Lycan( Serial serial ) : base( serial )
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
