/*
 * Defines an elf-race archer of either sex with a bow, arrows in its pack and light elven gear. It
 * has high Archery, Stealth and Hiding, deals cold and poison damage, and drops rich loot with
 * gems. It saves only a version number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Archer of the dark elves that raid through the elf assassin gate.
	/// </summary>
	[CorpseName( "a dark assassin elf corpse" )]
	public class DarkAssassinElfArcher : BaseCreature
	{
		[Constructable]
		public DarkAssassinElfArcher() : base( AIType.AI_Archer, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a Dark Assassin Elf Archer";
			Female = Utility.RandomBool();
			Body = Female ? 401 : 400;
			Hue = Utility.RandomSkinHue();
			Race = Race.Elf;

			SetStr( 276, 325 );
			// Dexterity has the widest range of its stats, 313 to 453, a spread of 140.
			SetDex( 313, 453 );
			SetInt( 101, 110 );

			SetHits( 251, 330 );

			SetDamage( 5, 8 );

			// Physical is set to 0 outright; with cold and poison at 50 each, the shares add to
			// 100.
			SetDamageType( ResistanceType.Physical, 0 );
			SetDamageType( ResistanceType.Cold, 50 );
			SetDamageType( ResistanceType.Poison, 50 );

			SetResistance( ResistanceType.Physical, 25, 45 );
			SetResistance( ResistanceType.Fire, 20, 40 );
			SetResistance( ResistanceType.Cold, 25, 45 );
			SetResistance( ResistanceType.Poison, 20, 40 );
			SetResistance( ResistanceType.Energy, 65, 75 );

			// Archery and Tactics share the same range, 115.1 to 130.0.
			SetSkill( SkillName.Archery, 115.1, 130.0 );
			SetSkill( SkillName.Tactics, 115.1, 130.0 );
			SetSkill( SkillName.Anatomy, 110.1, 125.0 );
			SetSkill( SkillName.MagicResist, 90.1, 105.0 );
			SetSkill( SkillName.Stealth, 100.1, 120.0 );
			SetSkill( SkillName.Hiding, 100.1, 120.0 );

			Fame = 9000;
			Karma = -9000;

			VirtualArmor = 30;

			AddItem( new Bow() );
			AddItem( new StuddedChest() );
			AddItem( new WoodlandGloves() );
			AddItem( new ElvenBoots() );
			// Utility.RandomMinMax gives 50 to 70 arrows, both ends included, and they are packed
			// rather than equipped.
			PackItem( new Arrow( Utility.RandomMinMax( 50, 70 ) ) );
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich );
			AddLoot( LootPack.Gems );
		}

		public override bool AlwaysMurderer { get { return true; } }

		public DarkAssassinElfArcher( Serial serial ) : base( serial )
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
