/*
 * Defines a tamable feline creature whose constructor rolls its stats, resistances and skills
 * within fixed ranges, and whose combat hooks add random energy bolts and a rare instant "petrify"
 * kill. The bolt fires from three hooks: landing a melee hit, taking one, and being damaged by a
 * spell cast from more than 2 tiles away. The instant kill is tried on each think tick against the
 * current combatant and on each landed melee hit. Saving writes only a version number of 0 after
 * the base state.
 */
using Server.Items;

namespace Server.Mobiles
{
	[CorpseName( "a coeurl corpse" )]
	public class Coeurl : BaseCreature
	{
		[Constructable]
		public Coeurl() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a coeurl";
			Hue = 0x1F6;
			Body = 127;
			BaseSoundID = 186;

			SetStr( 160, 210 );
			SetDex( 81, 105 );
			SetInt( 36, 60 );

			SetHits( 190, 320 );

			SetDamage( 15, 19 );

			SetDamageType( ResistanceType.Physical, 20 );
			SetDamageType( ResistanceType.Energy, 80);

			SetResistance( ResistanceType.Physical, 40, 50 );
			SetResistance( ResistanceType.Fire, 40, 50 );
			SetResistance( ResistanceType.Cold, 30, 50 );
			SetResistance( ResistanceType.Poison, 20, 30 );
			SetResistance( ResistanceType.Energy, 70, 90 );

			SetSkill( SkillName.EvalInt, 46.7, 62.8 );
			SetSkill( SkillName.Magery, 30.7, 45.8 );
			SetSkill( SkillName.MagicResist, 46.1, 63.7 );
			SetSkill( SkillName.Anatomy, 30.1, 40.0 );
			SetSkill( SkillName.Tactics, 30.1, 40.0 );
			SetSkill( SkillName.Wrestling, 72.1, 77.0 );
						Fame = 5400;
			Karma = -5400;

			VirtualArmor = 30;

			Tamable = true;
            ControlSlots = 2;
			MinTameSkill = 84.5;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Average );
			AddLoot( LootPack.Rich, 2 );
		}

		public override int Meat{ get{ return 4; } }
		public override FoodType FavoriteFood{ get{ return FoodType.Meat; } }
		public override PackInstinct PackInstinct{ get{ return PackInstinct.Feline; } }

		public override void OnThink()
		{
			// Three independent rolls must all pass, so the per-tick chance is 0.05 × 0.05 × 0.3 =
			// 0.00075, about one in 1,333 think ticks while a combatant is set.
			if ( ( this.Combatant != null ) && ( Utility.RandomDouble() <= 0.05 ) && ( Utility.RandomDouble() <= .05 ) && ( Utility.RandomDouble() <= .3 ) )
			{
				// Only a non-blessed player within 20 tiles is affected; a creature as combatant
				// is left alone.
				if ( this.Combatant.Player && !this.Combatant.Blessed && (this.Combatant.InRange(this, 20)) )
				{
					Mobile from = this.Combatant;
					from.SendMessage( "You have been petrified" );
					this.MovingParticles( from, 0x36D4, 7, 0, false, true, 997, 3, 9502, 4019, 0x47E, 256 );
					// The corpse is recolored and renamed to the victim's name plus " (Petrified)"
					// only if Kill left one on the mobile.
					from.Kill();
					if ( from.Corpse != null )
					{
						from.Corpse.Hue = 997;
						from.Corpse.Name = (from.Name + " (Petrified)");
					}
				}			
			}

			base.OnThink();
		}

		public override void OnGaveMeleeAttack( Mobile from )
		{
			if ( Utility.RandomDouble() <= .2 )
			{
				// Bolt Effect
				from.BoltEffect( 0 );
				// Deals 20 to 25 damage as 100% energy, the last of the five resistance
				// percentages; the same bolt block repeats in the two hooks below.
				AOS.Damage( from, this, Utility.RandomMinMax( 20, 25 ), 0, 0, 0, 0, 100 );
			}

			// Two rolls give a 0.05 × 0.5 = 2.5% chance per landed melee hit to petrify the
			// defender.
			if ( ( Utility.RandomDouble() <= .05 ) && ( Utility.RandomDouble() <= .5 ) )
			{
				if ( from.Player && !from.Blessed )
				{
					from.SendMessage( "You have been petrified" );
					this.MovingParticles( from, 0x36D4, 7, 0, false, true, 997, 3, 9502, 4019, 0x47E, 256 );
					from.Kill();
					if ( from.Corpse != null )
					{
						from.Corpse.Hue = 997;
						from.Corpse.Name = (from.Name + " (Petrified)");
					}
				}			
			}
		}

		public override void OnGotMeleeAttack( Mobile from )
		{
			if ( Utility.RandomDouble() <= .2 )
			{
				// Bolt Effect
				from.BoltEffect( 0 );
				AOS.Damage( from, this, Utility.RandomMinMax( 20, 25 ), 0, 0, 0, 0, 100 );
			}
		}

		public override void OnDamagedBySpell( Mobile from )
		{
			// The bolt answers spell damage only when the caster stands more than 2 tiles away, on
			// top of the 20% roll.
			if ( ( Utility.RandomDouble() <= .2 ) && ( !from.InRange( this, 2 ) ) )
			{
				// Bolt Effect
				from.BoltEffect( 0 );
				AOS.Damage( from, this, Utility.RandomMinMax( 20, 25 ), 0, 0, 0, 0, 100 );
			}
		}
		public Coeurl( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0; Deserialize must read back this same int in the same order.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
