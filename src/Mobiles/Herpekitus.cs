/*
 * Defines a single named melee boss with a fixed 8000 hit points, heavy rolled stats and
 * resistances, poisoning hits and extra loot. Flags make it immune to bard skills and always count
 * it as a murderer. Saving stores only a version number after the base creature's data.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// The foul plant beast locked in a haunted house; the Master Of Evil quest asks for its death.
	/// </summary>
	[CorpseName( "the remains of Herpekitus" )]
	public class Herpekitus : BaseCreature
	{
		[Constructable]
		public Herpekitus() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "Herpekitus";
			Body = 780;
			BaseSoundID = 352;
			Hue = 1367;

			SetStr( 1096, 1185 );
			SetDex( 86, 105 );
			SetInt( 136, 175 );

			// A single value fixes hits at 8000 instead of rolling a range.
			SetHits( 8000 );

			SetDamage( 25, 35 );

			// Each hit deals 60 percent physical and 40 percent poison damage.
			SetDamageType( ResistanceType.Physical, 60 );
			SetDamageType( ResistanceType.Poison, 40 );

			SetResistance( ResistanceType.Physical, 60, 70 );
			SetResistance( ResistanceType.Fire, 30, 40 );
			SetResistance( ResistanceType.Cold, 50, 60 );
			SetResistance( ResistanceType.Poison, 90, 100 );
			SetResistance( ResistanceType.Energy, 50, 60 );

			SetSkill( SkillName.Poisoning, 100.1, 110.0 );
			SetSkill( SkillName.MagicResist, 110.1, 125.0 );
			SetSkill( SkillName.Tactics, 110.1, 120.0 );
			SetSkill( SkillName.Wrestling, 110.1, 120.0 );

			Fame = 22000;
			Karma = -22000;

			VirtualArmor = 60;
		}

		public override void GenerateLoot()
		{
			// FilthyRich is added twice, which gives two separate rolls of that pack, plus one
			// roll of gems.
			AddLoot( LootPack.FilthyRich );
			AddLoot( LootPack.FilthyRich );
			AddLoot( LootPack.Gems );
		}

		/// <summary>
		/// Lethal is the strongest standard poison level, so no ordinary poison affects it.
		/// </summary>
		public override Poison PoisonImmune { get { return Poison.Lethal; } }
		/// <summary>
		/// Its hits can poison at Deadly strength.
		/// </summary>
		public override Poison HitPoison { get { return Poison.Deadly; } }
		public override bool BardImmune { get { return true; } }
		public override bool AlwaysMurderer { get { return true; } }

		public Herpekitus( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0; Deserialize must read this int back at the same position.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			reader.ReadInt();
		}
	}
}
