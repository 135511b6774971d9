/*
 * Defines a hostile sith lord that fights as a mage with sword and wrestling skills, wears a robe,
 * sandals and a red lightsaber, and drops UltraRich plus FilthyRich loot. On death it first tries
 * for an artifact award through its static GiveArtifact, which any caller can use with its own
 * creature and chance. Choosing the receiver and delivering to the backpack or bank box are left
 * to basedemitel.GiveArtifact.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Master of the dark jedi. GiveArtifact hands a sith artifact to a damager of any creature
	/// of the order that dies.
	/// </summary>
	[CorpseName( "a sith lord corpse" )]
	public class sithlord : BaseCreature
	{
		/// <summary>
		/// With a single entry in this pool, every award made through GiveArtifact is a
		/// redlightsaber.
		/// </summary>
		private static Type[] m_Artifacts = new Type[]
		{
			typeof( redlightsaber )
		};

		public override bool ClickTitle { get { return false; } }
		public override bool ShowFameTitle { get { return false; } }

		public override OppositionGroup OppositionGroup
		{
			get { return OppositionGroup.JediAndSith; }
		}

		[Constructable]
		public sithlord() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.13, 0.24 )
		{
			Name = "a sith lord";
			Female = Utility.RandomBool();
			Body = Female ? 0x191 : 400;
			Hue = Utility.RandomSkinHue();
			SpeechHue = Utility.RandomDyedHue();

			SetStr( 326, 405 );
			SetDex( 101, 135 );
			SetInt( 351, 420 );

			SetHits( 900, 1100 );
			SetMana( 351, 420 );

			SetDamage( 25, 35 );

			SetDamageType( ResistanceType.Physical, 50 );
			SetDamageType( ResistanceType.Energy, 50 );

			SetResistance( ResistanceType.Physical, 50, 70 );
			SetResistance( ResistanceType.Fire, 50, 70 );
			SetResistance( ResistanceType.Cold, 50, 60 );
			SetResistance( ResistanceType.Poison, 60, 70 );
			SetResistance( ResistanceType.Energy, 60, 80 );

			SetSkill( SkillName.EvalInt, 110.0, 120.0 );
			SetSkill( SkillName.Magery, 110.0, 120.0 );
			SetSkill( SkillName.Meditation, 100.0, 110.0 );
			SetSkill( SkillName.MagicResist, 110.0, 130.0 );
			SetSkill( SkillName.Tactics, 100.0, 120.0 );
			SetSkill( SkillName.Swords, 110.0, 130.0 );
			SetSkill( SkillName.Wrestling, 100.0, 120.0 );

			Fame = 18000;
			Karma = -18000;

			VirtualArmor = 50;

			AddItem( new Robe( 1109 ) );
			AddItem( new Sandals( 1109 ) );
			AddItem( new redlightsaber() );
		}

		/// <summary>
		/// With the given chance, gives one sith artifact to one mobile picked at random among
		/// those with looting rights on the dead creature: into the backpack, else the bank box.
		/// </summary>
		public static void GiveArtifact( Mobile creature, double chance )
		{
			// The award goes ahead only when the roll falls below chance: with 0.1, a roll of 0.05
			// proceeds and a roll of 0.1 or more returns. A chance of 0 or less never proceeds.
			if ( creature == null || chance <= Utility.RandomDouble() )
				return;

			// If no mobile holds looting rights on the creature, this gives nothing.
			basedemitel.GiveArtifact( creature, m_Artifacts, "For slaying a servant of the sith, a special artifact has been bestowed upon you." );
		}

		public override void OnDeath( Container c )
		{
			// This gives a one-in-ten chance, rolled before base.OnDeath runs.
			GiveArtifact( this, 0.1 );

			base.OnDeath( c );
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.UltraRich );
			AddLoot( LootPack.FilthyRich );
		}

		public override bool AlwaysMurderer { get { return true; } }
		public override bool BardImmune { get { return true; } }

		public sithlord( Serial serial ) : base( serial )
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
