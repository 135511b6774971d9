/*
 * Sets up a passive frog: animal AI with FightMode.None, weak rolled stats, no mana and zero fame
 * and karma. Its save is a single version number after the base data.
 */
using System;
using Server;

namespace Server.Mobiles
{
	/// <summary>
	/// A harmless frog of the Halloween hunt; the colour variants set only Name and Hue.
	/// </summary>
	[CorpseName( "a frog corpse" )]
	public class BaseHalloweenFrog : BaseCreature
	{
		/// <summary>
		/// Without [Constructable] the add command can't build this type directly; a deriving
		/// type's constructor runs this one first and then changes what it needs.
		/// </summary>
		public BaseHalloweenFrog() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
		{
			Name = "a frog";
			Body = 81;
			BaseSoundID = 0x266;

			SetStr( 46, 70 );
			SetDex( 6, 25 );
			SetInt( 11, 20 );

			SetHits( 28, 42 );
			// Mana is fixed at 0 rather than rolled.
			SetMana( 0 );

			SetDamage( 1, 2 );

			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 5, 10 );

			SetSkill( SkillName.MagicResist, 25.1, 40.0 );
			SetSkill( SkillName.Tactics, 20.1, 30.0 );
			SetSkill( SkillName.Wrestling, 20.1, 30.0 );

			Fame = 0;
			Karma = 0;

			VirtualArmor = 6;
		}

		public BaseHalloweenFrog( Serial serial ) : base( serial )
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
