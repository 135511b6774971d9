/*
 * Defines a weak melee bird with low rolled stats and purely physical damage. It has no loot pack
 * of its own, and carving its corpse gives 25 feathers plus one meat. Saving stores only a version
 * number after the base creature's data.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// A witch's raven the Battle Of The Witches quest asks players to kill.
	/// </summary>
	[CorpseName( "a raven corpse" )]
	public class Raven : BaseCreature
	{
		[Constructable]
		public Raven() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a raven";
			Body = 6;
			BaseSoundID = 0x1B;
			Hue = 1;

			SetStr( 41, 55 );
			SetDex( 66, 85 );
			SetInt( 21, 30 );

			SetHits( 28, 40 );

			SetDamage( 3, 6 );

			// All damage is physical.
			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 15, 20 );
			SetResistance( ResistanceType.Fire, 5, 10 );
			SetResistance( ResistanceType.Cold, 10, 15 );
			SetResistance( ResistanceType.Poison, 5, 10 );
			SetResistance( ResistanceType.Energy, 5, 10 );

			SetSkill( SkillName.MagicResist, 20.1, 30.0 );
			SetSkill( SkillName.Tactics, 25.1, 40.0 );
			SetSkill( SkillName.Wrestling, 30.1, 45.0 );

			Fame = 400;
			Karma = -400;

			VirtualArmor = 8;
		}

		/// <summary>
		/// These are the counts that carving the corpse yields: 25 feathers and 1 meat.
		/// </summary>
		public override int Feathers { get { return 25; } }
		public override int Meat { get { return 1; } }

		public Raven( Serial serial ) : base( serial )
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
