/*
 * Defines a melee turkey with a hue rolled for each spawn and mid-range rolled stats, dealing half
 * physical and half poison damage. It has no loot override of its own, so loot is whatever the
 * base creature gives. Saving writes only a version number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Turkey the mad alchemist calls to his side.
	/// </summary>
	[CorpseName( "the remains of a lesser mad turkey" )]
	public class LesserMadTurkey : BaseCreature
	{
		[Constructable]
		public LesserMadTurkey() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a lesser mad turkey";
			Body = 95;
			BaseSoundID = 402;
			// RandomMinMax includes both ends, so each turkey takes one of nine hues from 1864 to
			// 1872.
			Hue = Utility.RandomMinMax( 1864, 1872 );

			SetStr( 96, 120 );
			SetDex( 86, 110 );
			SetInt( 51, 75 );

			SetHits( 98, 112 );

			SetDamage( 4, 7 );

			// The physical and poison shares are 50 each, adding up to 100.
			SetDamageType( ResistanceType.Physical, 50 );
			SetDamageType( ResistanceType.Poison, 50 );

			SetResistance( ResistanceType.Physical, 20, 30 );
			SetResistance( ResistanceType.Fire, 10, 20 );
			SetResistance( ResistanceType.Cold, 10, 20 );
			SetResistance( ResistanceType.Poison, 30, 40 );
			SetResistance( ResistanceType.Energy, 10, 20 );

			SetSkill( SkillName.MagicResist, 40.1, 55.0 );
			SetSkill( SkillName.Tactics, 50.1, 65.0 );
			SetSkill( SkillName.Wrestling, 55.1, 70.0 );

			Fame = 1500;
			Karma = -1500;

			VirtualArmor = 20;
		}

		public override bool CantbeSupreme { get { return true; } }

		public LesserMadTurkey( Serial serial ) : base( serial )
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
