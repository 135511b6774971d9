/*
 * Defines a hued spellcaster creature with random stats, half physical and half cold damage, poor
 * loot and a pack of six reagents. It is immune to bleeding and to lesser poison, and belongs to
 * the FeyAndUndead opposition group. It saves a version 0 integer after its base data.
 */
using System;
using Server.Items;
using Server.Misc;
using Server.Mobiles;

namespace Server.Mobiles
{
	[CorpseName( "a ghostly corpse" )]
	public class SpectralSpellbinder : BaseCreature
	{
		[Constructable]
		public SpectralSpellbinder() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
		    this.Name = "a spectral spellbinder";
            this.Body = 748;
			Hue = 1364;
			this.BaseSoundID = 1154;
			SetStr( 46, 70 );
			SetDex( 47, 65 );
			SetInt( 187, 210 );

			SetHits( 36, 50 );
            SetStam(47, 65);
            SetInt(187, 210);

			SetDamage( 3, 6 );

			SetDamageType( ResistanceType.Physical, 50 );
			SetDamageType( ResistanceType.Cold, 50 );
					
			SetResistance( ResistanceType.Physical, 25, 30 );
			SetResistance( ResistanceType.Cold, 15, 25 );
			SetResistance( ResistanceType.Poison, 10, 20 );

			SetSkill( SkillName.MagicResist, 35.0, 50.0 );
			SetSkill( SkillName.Tactics, 35.0, 50.0 );
			SetSkill( SkillName.Wrestling, 35.0, 45.0 );

			this.Fame = 400;
			this.Karma = -400;

			this.VirtualArmor = 20;

            // Packs six reagents when the creature is created, on top of the loot from
            // GenerateLoot.
            PackReg(6);
		}

        public override bool CantbeSupreme { get { return false; } }
		public override void GenerateLoot()
		{
            this.AddLoot(LootPack.Poor);
		}

        #region Flags
        public override bool BleedImmune { get { return true; } }
        public override OppositionGroup OppositionGroup
        {
            get { return OppositionGroup.FeyAndUndead; }
        }
        public override Poison PoisonImmune { get { return Poison.Lesser; } }
        #endregion

        #region Serialization/Deserialization

		public SpectralSpellbinder( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			// Reads the version written by Serialize; no branch depends on it.
			int version = reader.ReadInt();


		}

        #endregion
	}
}
