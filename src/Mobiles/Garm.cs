/*
 * Defines a melee boss that fights the closest target. The constructor rolls its stats,
 * resistances and skills within fixed ranges, and the overrides set its combat flags, immunities,
 * breath and loot. When it dies, it plays a sound and a visual effect before the base death
 * handling runs, and its corpse is removed; each sound hook returns a fixed id.
 */
using System;
using Server;
using Server.Items;
using Server.Misc;
using Server.Targeting;
using Server.Engines.Quests.Necro;

namespace Server.Mobiles
{
	[CorpseName( "a garm corpse" )]
	public class Garm : BaseCreature
	{
		public override bool DeleteCorpseOnDeath { get { return true; } }
		/// <summary>
		/// Each call rolls 0 or 1 and returns the matching ability, so the choice can differ from
		/// one call to the next; the default label shares case 0's result.
		/// </summary>
		public override Server.Items.WeaponAbility GetWeaponAbility()
		{
			switch ( Utility.Random( 2 ) )
			{
				default:
				case 0: return Server.Items.WeaponAbility.BleedAttack;
				case 1: return Server.Items.WeaponAbility.ArmorIgnore;
			}
		}

		[Constructable]
		public Garm() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "Garm";
			BaseSoundID = 229;
			Body = 277;
			Hue = 1157;

			SetStr( 1200, 1225 );
			SetDex( 150, 170 );
			SetInt( 250, 285 );

			SetHits( 4000, 5000 );

			SetDamage( 10, 12 );
			// The damage split is 50 fire and 50 cold, with physical set to 0, so no part of the
			// hit is physical.
			SetDamageType( ResistanceType.Physical, 0 );
			SetDamageType( ResistanceType.Fire, 50 );
			SetDamageType( ResistanceType.Cold, 50 );

			SetResistance( ResistanceType.Physical, 100, 120 );
			SetResistance( ResistanceType.Fire, 200, 244 );
			SetResistance( ResistanceType.Cold, 30, 40 );
			SetResistance( ResistanceType.Poison, 200, 244 );
			SetResistance( ResistanceType.Energy, 30, 40 );

			SetSkill( SkillName.MagicResist, 30.0, 50.0 );
			SetSkill( SkillName.Tactics, 110.0, 120.0 );
			SetSkill( SkillName.Wrestling, 110.0, 120.0 );
			SetSkill( SkillName.Anatomy, 50.0, 100.0 );

			Fame = 22000;
			Karma = -22000;

			VirtualArmor = 75;

		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Average );
			AddLoot( LootPack.Rich );
		}
		public override bool AutoDispel { get { return true; } }
		public override bool ReacquireOnMovement{ get{ return true; } }
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		public override double AutoDispelChance{ get{ return 0.1; } }
		public override bool CanRummageCorpses{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		public override bool HasBreath { get { return true; } }
		public override double BreathDamageScalar { get { return 0.06; } }
		public override bool IsMLCreature { get { return true; } }
		public override bool IsMLBoss { get { return true; } }
		public override bool AlwaysMurderer{get{ return true; }}


        public Garm(Serial serial) : base(serial)
		{
		}

		/// <summary>
		/// Plays the sound from GetDeathSound and a location effect at the current spot, then
		/// returns the base result. The sound and effect therefore play even when the base returns
		/// false.
		/// </summary>
		public override bool OnBeforeDeath()
		{
			Effects.PlaySound( this, this.Map, this.GetDeathSound() );
			Effects.SendLocationEffect( Location, Map, 0x370D, 0x1E, 0xA, 0x835, 0 );

			return base.OnBeforeDeath();
		}

		/// <summary>
		/// Writes a version int after the base data. Deserialize must read it at the same point,
		/// and any new field would go after it.
		/// </summary>
		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);
			writer.Write((int) 0); // version
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
		
		public override int GetAngerSound()
		{
			return 0x52D; 
		}
		
		public override int GetIdleSound()
		{
			return 0x52C; 
		}
		
		public override int GetAttackSound()
		{
			return 0x52B; 
		}
		
		public override int GetHurtSound()
		{
			return 0x52E; 
		}

		public override int GetDeathSound()
		{
			return 0x52A; 
		}
	}
}
