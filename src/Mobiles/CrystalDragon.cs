/*
 * Defines a hued creature with mage AI, a breath attack turned on by HasBreath, half physical and
 * half cold damage, and two rich loot packs. It saves only a version number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Dragon of crystal that may rise from the Crystal Daemon's crystals.
	/// </summary>
	[CorpseName( "a crystal dragon corpse" )]
	public class CrystalDragon : BaseCreature
	{
		[Constructable]
		public CrystalDragon() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a crystal dragon";
			Body = 59;
			BaseSoundID = 362;
			Hue = 1195;

			SetStr( 496, 585 );
			SetDex( 86, 105 );
			SetInt( 436, 475 );

			// Hits are given their own range, 478 to 551, separate from strength's 496 to 585.
			SetHits( 478, 551 );

			SetDamage( 16, 22 );

			SetDamageType( ResistanceType.Physical, 50 );
			SetDamageType( ResistanceType.Cold, 50 );

			SetResistance( ResistanceType.Physical, 55, 65 );
			SetResistance( ResistanceType.Fire, 40, 50 );
			// Cold resistance, 70 to 80, is the highest of its five resistances.
			SetResistance( ResistanceType.Cold, 70, 80 );
			SetResistance( ResistanceType.Poison, 40, 50 );
			SetResistance( ResistanceType.Energy, 40, 50 );

			SetSkill( SkillName.EvalInt, 80.1, 95.0 );
			SetSkill( SkillName.Magery, 80.1, 95.0 );
			SetSkill( SkillName.MagicResist, 100.1, 115.0 );
			SetSkill( SkillName.Tactics, 90.1, 100.0 );
			SetSkill( SkillName.Wrestling, 90.1, 100.0 );

			// Fame 15000 and karma -15000 are the largest pair among these creatures.
			Fame = 15000;
			Karma = -15000;

			VirtualArmor = 60;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich );
			AddLoot( LootPack.Rich );
		}

		/// <summary>
		/// HasBreath and ReacquireOnMovement both answer true for every instance.
		/// </summary>
		public override bool HasBreath { get { return true; } }
		public override bool ReacquireOnMovement { get { return true; } }

		public CrystalDragon( Serial serial ) : base( serial )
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
