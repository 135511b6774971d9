/*
 * Defines a weak, hued melee creature that deals only physical damage and adds no loot of its own.
 * It reports 25 feathers and 1 meat, and it saves only a version number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Halloween crow the Crow Me A River quest asks players to kill.
	/// </summary>
	[CorpseName( "a crow corpse" )]
	public class Crow : BaseCreature
	{
		[Constructable]
		public Crow() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a crow";
			Body = 6;
			BaseSoundID = 0x1B;
			Hue = 1175;

			SetStr( 31, 45 );
			SetDex( 56, 75 );
			SetInt( 11, 20 );

			SetHits( 21, 32 );

			SetDamage( 2, 5 );

			// All damage is physical, so the single type takes the whole 100.
			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 10, 15 );
			SetResistance( ResistanceType.Fire, 5, 10 );
			SetResistance( ResistanceType.Cold, 5, 10 );
			SetResistance( ResistanceType.Poison, 5, 10 );
			SetResistance( ResistanceType.Energy, 5, 10 );

			SetSkill( SkillName.MagicResist, 15.1, 25.0 );
			SetSkill( SkillName.Tactics, 20.1, 35.0 );
			SetSkill( SkillName.Wrestling, 25.1, 40.0 );

			// Fame and karma are mirror values, 300 and -300, as with the other hostile creatures
			// here.
			Fame = 300;
			Karma = -300;

			// Virtual armor of 6 is lower than any other fighting creature here except the
			// squirrel's 4.
			VirtualArmor = 6;
		}

		public override int Feathers { get { return 25; } }
		public override int Meat { get { return 1; } }

		public Crow( Serial serial ) : base( serial )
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
