/*
 * Defines a spell-casting undead creature that fights the closest target. The constructor rolls
 * its stats, resistances and skills, then packs necromancer reagents and one SoulCollectorBone.
 * The overrides set its sounds, loot, immunities, opposition group and auto-dispel. Its weapon
 * ability is rerolled among three abilities on each call.
 */
using System;
using Server;
using Server.Items;
using Server.Misc;

namespace Server.Mobiles
{
	[CorpseName( "a soul collector's corpse" )]
	public class SoulCollector : BaseCreature
	{
		/// <summary>
		/// Six cases map to three abilities, two cases each, so each ability comes from a third of
		/// the roll values; the default label shares case 0's result.
		/// </summary>
		public override Server.Items.WeaponAbility GetWeaponAbility()
		{
			switch ( Utility.Random( 6 ) )
			{
				default:
				case 0: return Server.Items.WeaponAbility.Dismount;
				case 1: return Server.Items.WeaponAbility.ArmorIgnore;
				case 2: return Server.Items.WeaponAbility.NerveStrike;
				case 3: return Server.Items.WeaponAbility.NerveStrike;
				case 4: return Server.Items.WeaponAbility.Dismount;
				case 5: return Server.Items.WeaponAbility.ArmorIgnore;
			}
		}

		[Constructable]
		public SoulCollector() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "A soul collector";
			Body = 78;
			BaseSoundID = 412;
			Hue = 1;

			SetStr( 216, 305 );
			SetDex( 96, 115 );
			SetInt( 966, 1045 );

			SetHits( 460, 495 );

			SetDamage( 15, 27 );
			SetDamageType( ResistanceType.Physical, 20 );
			// The damage split is 20 physical and 80 cold, summing to 100.
			SetDamageType( ResistanceType.Cold, 80 );

			SetResistance( ResistanceType.Physical, 50, 60 );
			SetResistance( ResistanceType.Fire, 15, 20 );
			SetResistance( ResistanceType.Cold, 120, 150 );
			SetResistance( ResistanceType.Poison, 120, 150 );
			SetResistance( ResistanceType.Energy, 15, 20 );

			SetSkill( SkillName.EvalInt, 120.1, 130.0 );
			SetSkill( SkillName.Magery, 120.1, 130.0 );
			SetSkill( SkillName.Meditation, 100.1, 101.0 );
			SetSkill( SkillName.Poisoning, 100.1, 101.0 );
			SetSkill( SkillName.MagicResist, 175.2, 200.0 );
			SetSkill( SkillName.Tactics, 90.1, 100.0 );
			SetSkill( SkillName.Wrestling, 75.1, 100.0 );
			SetSkill( SkillName.Necromancy, 100.0, 120.0 );
			SetSkill( SkillName.SpiritSpeak, 100.0, 120.0 );

			Fame = 23000;
			Karma = -23000;

			VirtualArmor = 60;
			
			// Packs necromancer reagents using the 30 and 275 bounds, then one bone, whose
			// parameterless constructor gives it an amount of 1.
			PackNecroReg( 30, 275 );
			PackItem( new SoulCollectorBone() );
		}
		/// <summary>
		/// Places this creature in the FeyAndUndead opposition group.
		/// </summary>
		public override OppositionGroup OppositionGroup
		{
			get{ return OppositionGroup.FeyAndUndead; }
		}
		public override int GetIdleSound()
		{
			return 0x19D;
		}
		
		public override int GetAngerSound()
		{
			return 0x175;
		}
		
		public override int GetDeathSound()
		{
			return 0x108;
		}
		
		public override int GetAttackSound()
		{
			return 0xE2;
		}
		
		public override int GetHurtSound()
		{
			return 0x28B;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich, 4 );
			AddLoot( LootPack.MedScrolls, 5 );
		}
		
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		public override bool BardImmune{ get{ return true; } }
		public override bool AutoDispel { get { return true; } }
		public override double AutoDispelChance{ get{ return 0.5; } }
		public override bool BleedImmune{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }

		public SoulCollector( Serial serial ) : base( serial )
		{
		}

		/// <summary>
		/// Deserialize reads this version int at the same point after the base data.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
