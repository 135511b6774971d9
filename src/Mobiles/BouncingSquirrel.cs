/*
 * Defines a harmless small creature, set to FightMode.None with weak stats and no loot, that
 * deletes itself ten seconds after it is made.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Squirrel that bounces around a squirrel's acorn for ten seconds and then goes. It is not
	/// kept across a restart.
	/// </summary>
	[CorpseName( "a squirrel corpse" )]
	public class BouncingSquirrel : BaseCreature
	{
		[Constructable]
		public BouncingSquirrel() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
		{
			Name = "a bouncing squirrel";
			Body = 0x116;
			BaseSoundID = 0x188;

			SetStr( 21, 30 );
			SetDex( 66, 85 );
			SetInt( 11, 20 );

			SetHits( 13, 18 );

			SetDamage( 1, 2 );

			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 10, 15 );
			SetResistance( ResistanceType.Fire, 5, 10 );
			SetResistance( ResistanceType.Cold, 5, 10 );
			SetResistance( ResistanceType.Poison, 5, 10 );
			SetResistance( ResistanceType.Energy, 5, 10 );

			SetSkill( SkillName.MagicResist, 5.0 );
			SetSkill( SkillName.Tactics, 5.0 );
			SetSkill( SkillName.Wrestling, 5.0 );

			Fame = 0;
			Karma = 0;

			VirtualArmor = 4;

			// The removal is scheduled from the constructor, so every new instance lasts about ten
			// seconds however it was spawned.
			Timer.DelayCall( TimeSpan.FromSeconds( 10.0 ), new TimerCallback( Delete ) );
		}

		public BouncingSquirrel( Serial serial ) : base( serial )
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

			// A loaded instance is deleted on a zero-delay timer after Deserialize has returned,
			// not inside the read. The constructor's ten-second timer does not run on load,
			// because the serial constructor does not schedule it.
			Timer.DelayCall( TimeSpan.Zero, new TimerCallback( Delete ) );
		}
	}
}
