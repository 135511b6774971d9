/*
 * Defines a human melee creature of either sex with high fencing, stealth and poisoning skills, a
 * kryss and light ninja gear, rich loot and poison on its hits. Each new one rolls its stats,
 * resists and skills within the ranges given, and it saves only a version number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Helper summoned in the boss's second wave; it also works as an ordinary spawn.
	/// </summary>
	[CorpseName( "a black order assassin corpse" )]
	public class BlackOrderAssasin : BaseCreature
	{
		[Constructable]
		public BlackOrderAssasin() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "Black Order Assassin of the Serpent's Fang Sect";
			// The sex is rolled first because the body on the next line is picked from it.
			Female = Utility.RandomBool();
			Body = Female ? 401 : 400;
			Hue = Utility.RandomSkinHue();

			SetStr( 326, 375 );
			SetDex( 231, 245 );
			SetInt( 201, 210 );

			SetHits( 421, 500 );

			SetDamage( 10, 25 );

			// The damage split adds to 100: 70 physical and 30 poison.
			SetDamageType( ResistanceType.Physical, 70 );
			SetDamageType( ResistanceType.Poison, 30 );

			SetResistance( ResistanceType.Physical, 55, 75 );
			SetResistance( ResistanceType.Fire, 50, 60 );
			SetResistance( ResistanceType.Cold, 25, 45 );
			SetResistance( ResistanceType.Poison, 65, 75 );
			SetResistance( ResistanceType.Energy, 35, 65 );

			SetSkill( SkillName.Anatomy, 105.0, 120.0 );
			SetSkill( SkillName.MagicResist, 80.0, 100.0 );
			SetSkill( SkillName.Tactics, 115.0, 130.0 );
			SetSkill( SkillName.Fencing, 120.0, 135.0 );
			SetSkill( SkillName.Poisoning, 100.0, 120.0 );
			SetSkill( SkillName.Ninjitsu, 110.0, 125.0 );
			SetSkill( SkillName.Hiding, 100.0, 120.0 );
			SetSkill( SkillName.Stealth, 100.0, 120.0 );

			Fame = 9000;
			Karma = -9000;

			VirtualArmor = 40;

			AddItem( new Kryss() );
			AddItem( new LeatherGloves() );
			AddItem( new LeatherNinjaPants() );
			AddItem( new NinjaTabi() );
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich );
			AddLoot( LootPack.Rich );
		}

		public override bool AlwaysMurderer { get { return true; } }
		/// <summary>
		/// Poison immunity is set at Greater, while its hits carry Deadly poison.
		/// </summary>
		public override Poison PoisonImmune { get { return Poison.Greater; } }
		public override Poison HitPoison { get { return Poison.Deadly; } }

		public BlackOrderAssasin( Serial serial ) : base( serial )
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

			// Reads back the version number Serialize wrote; no other state of its own is stored.
			reader.ReadInt();
		}
	}
}
