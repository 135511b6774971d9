/*
 * Defines an elf-race swordsman of either sex with a longsword, chain armour and boots. It has
 * high Swords, Tactics and Parry, deals half physical and half cold damage, and drops rich loot
 * with gems. It saves only a version number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Foot soldier of the dark elves that raid through the elf assassin gate.
	/// </summary>
	[CorpseName( "a dark elf trooper corpse" )]
	public class DarkElfTrooper : BaseCreature
	{
		[Constructable]
		public DarkElfTrooper() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a Dark Elf Trooper";
			Female = Utility.RandomBool();
			Body = Female ? 401 : 400;
			Hue = Utility.RandomSkinHue();
			Race = Race.Elf;

			SetStr( 326, 375 );
			SetDex( 213, 253 );
			SetInt( 101, 110 );

			// Hits of 301 to 400 reach a little past its strength of 326 to 375.
			SetHits( 301, 400 );

			SetDamage( 8, 14 );

			// Damage splits 50 physical and 50 cold, adding to 100.
			SetDamageType( ResistanceType.Physical, 50 );
			SetDamageType( ResistanceType.Cold, 50 );

			SetResistance( ResistanceType.Physical, 35, 50 );
			SetResistance( ResistanceType.Fire, 20, 40 );
			SetResistance( ResistanceType.Cold, 25, 45 );
			SetResistance( ResistanceType.Poison, 20, 40 );
			// Energy resistance, 55 to 65, is the highest of its five resistances.
			SetResistance( ResistanceType.Energy, 55, 65 );

			SetSkill( SkillName.Swords, 110.1, 125.0 );
			SetSkill( SkillName.Tactics, 110.1, 125.0 );
			SetSkill( SkillName.Anatomy, 100.1, 115.0 );
			SetSkill( SkillName.MagicResist, 90.1, 105.0 );
			SetSkill( SkillName.Parry, 90.1, 110.0 );

			Fame = 9000;
			Karma = -9000;

			// Virtual armor is 40, above the archer's 30.
			VirtualArmor = 40;

			AddItem( new Longsword() );
			AddItem( new ChainChest() );
			AddItem( new ChainLegs() );
			// The boots take a hue value through their constructor.
			AddItem( new Boots( 2406 ) );
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich );
			AddLoot( LootPack.Gems );
		}

		/// <summary>
		/// AlwaysMurderer answers true, as it does for the archer.
		/// </summary>
		public override bool AlwaysMurderer { get { return true; } }

		public DarkElfTrooper( Serial serial ) : base( serial )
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
