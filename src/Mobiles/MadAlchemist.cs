/*
 * Implements a champion boss and a strong turkey creature for a holiday event. MadAlchemist fights
 * as a humanoid until its hits drop below 10000. From then on it keeps turning itself into turkey
 * form through Polymorph. Each time, Polymorph calls SpawnRatmen to summon LesserMadTurkey helpers
 * and clears the targets of nearby players and outside creatures. Its melee, spell and think hooks
 * roll chances to polymorph opponents, summon helpers or jump onto an attacker's tile. On death it
 * restores its normal form and gives each mobile with looting rights a ThanksgivingBag.
 * SuperMadTurkey answers melee hits and ranged damage with extra multi-hit bursts.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Server;
using Server.Items;

using Server.Mobiles;
using Server.Spells.Necromancy;
using Server.Regions;
using Server.SkillHandlers;
using Server.Targeting;

namespace Server.Mobiles
{
	[CorpseName( "the remains of one foul bird" )]
	public class SuperMadTurkey : BaseCreature
	{
		/// <summary>
		/// Hit count from the most recent burst in any of the three reaction hooks. Each burst
		/// overwrites it, and Serialize does not save it.
		/// </summary>
		public int HitTimes;
		public override Items.WeaponAbility GetWeaponAbility() 
		{
			return Items.WeaponAbility.WhirlwindAttack;
		}
		[Constructable]
		public SuperMadTurkey() : base( AIType.AI_Super, FightMode.Closest , 10, 1, 0.15, 0.18 )
		{
			Name = "a Mad Turkey";
			Body = 30;
			BaseSoundID = 402;

			Hue = Utility.RandomMinMax( 1864, 1872 );

			SetStr( 800, 830 );
			SetDex( 100, 120 );
			SetInt( 100, 120 );

			SetHits( 2000, 3000 );
			SetMana( 100, 130 );

			SetDamage( 11, 16 );

			// Five types at 20 percent each, so the split totals 100 and damage is spread evenly.
			SetDamageType( ResistanceType.Cold, 20 );
                        SetDamageType( ResistanceType.Poison, 20 );
			SetDamageType( ResistanceType.Physical, 20 );
			SetDamageType( ResistanceType.Fire, 20 );
                        SetDamageType( ResistanceType.Energy, 20 );

			SetResistance( ResistanceType.Physical, 70, 80 );
			SetResistance( ResistanceType.Fire, 70, 80 );
			SetResistance( ResistanceType.Cold, 60, 70 );
			SetResistance( ResistanceType.Poison, 25, 40 );
			SetResistance( ResistanceType.Energy, 25, 40 );

			SetSkill( SkillName.MagicResist, 80.0, 90.0 );
			SetSkill( SkillName.Wrestling, 100.0, 110.0 );
			SetSkill( SkillName.Tactics, 100.0, 110.0 );
			SetSkill( SkillName.Anatomy, 70.0, 80.0 );

			Fame = 50000;
			Karma = -50000;

			VirtualArmor = 18;

			// These six tokens are packed at creation, in addition to the packs GenerateLoot adds.
			PackItem( new BronzeToken() );
			PackItem( new BronzeToken() );
			PackItem( new BronzeToken() );
			PackItem( new SilverToken() );
			PackItem( new SilverToken() );
			PackItem( new GoldToken() );
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich, 7 );
			AddLoot( LootPack.SuperBoss, 5 );
		}

		public override bool ReacquireOnMovement{ get{ return true; } } // Always re-aquire guarded targets, etc
		
		public override bool HasBreath
		{
			get{ return true;  }
		}

		public override int BreathPhysicalDamage{ get{ return 30; } }
		public override int BreathFireDamage{ get{ return 70; } }
		public override int breathtargets{ get{ return 6; } }

		public override double BreathMinDelay{ get{ return 20.5; } }
		public override double BreathMaxDelay{ get{ return 30.5; } }

		public override bool Unprovokable { get { return true; } }
		public override bool Uncalmable { get { return true; } }
		public override Poison PoisonImmune { get { return Poison.Deadly; } }
		public override Poison HitPoison { get { return Poison.Deadly; } }
		public override double HitPoisonChance{ get{ return 0.2; } }

		public override bool AutoDispel{ get{ return true; } }
		public override double AutoDispelChance{ get{ return 0.7; } }
		public override bool CantbeSupreme { get { return true; } }

		public override bool IsMLBoss{ get{ return true; } }

		public SuperMadTurkey( Serial serial ) : base( serial )
		{
		}

		public override void OnGaveMeleeAttack( Mobile defender )
		{
			// Fires on 40 percent of landed melee attacks. rand.Next(2, 7) excludes 7, so HitTimes
			// is 2 to 6. Each AOS.Damage call deals 15, all physical. For example, HitTimes 4
			// gives four 15-point physical hits before resistances, on top of the normal swing.
			if( Utility.RandomDouble() < 0.4 )
			{
				System.Random rand = new System.Random();
				HitTimes = rand.Next( 2, 7 );
				for(int i=0; i<HitTimes; i++)
					AOS.Damage(defender, this, 15, true, 100, 0, 0, 0, 0 );
				defender.SendMessage("The turkey claws at you, hitting you "+HitTimes+" times");
			}

			base.OnGaveMeleeAttack( defender );
		}

		public override void OnGotMeleeAttack( Mobile attacker )
		{
			// Only attackers more than one tile away trigger this. The burst uses the same 2 to 6
			// count, but each 15-point hit is all fire and sends its own projectile effect at the
			// attacker.
			if ( !attacker.InRange( this, 1 ) )
			{
				if ( Utility.RandomDouble() < 0.4 )
				{
					System.Random rand = new System.Random();
					HitTimes = rand.Next( 2, 7 );
					for(int i=0; i<HitTimes; i++)
					{
						MovingParticles( attacker, 0x36D4, 7, 0, false, true, 1868, 3, 9502, 4019, 0x47E, 0x100 );
						AOS.Damage(attacker, this, 15, true, 0, 100, 0, 0, 0 );
					}
					attacker.SendMessage("The turkey launches hot gravy at you, hitting you "+HitTimes+" times");
				}
			}

			base.OnGotMeleeAttack( attacker );
		}

		public override void OnDamage( int amount, Mobile attacker, bool willKill )
		{
			// With a 30 percent chance, damage from a pet or summon turns the turkey onto the
			// mobile behind it. ControlMaster is checked first, so a creature with both masters
			// set sends it after the controller.
			if( attacker != null && attacker is BaseCreature )
			{
				if( Utility.RandomDouble() <= 0.3 )
				{
					if( ((BaseCreature)attacker).ControlMaster != null )
					{
						Combatant = ((BaseCreature)attacker).ControlMaster;
					}
					else if( ((BaseCreature)attacker).SummonMaster != null )
					{
						Combatant = ((BaseCreature)attacker).SummonMaster;
					}
				}
			}
			base.OnDamage( amount, attacker, willKill );
		}

		public override void OnDamagedBySpell( Mobile attacker )
		{
			// Same gravy burst as the melee hook, but the range test uses two tiles, so casters
			// within two tiles never trigger it.
			if ( !attacker.InRange( this, 2 ) )
			{
				if ( Utility.RandomDouble() < 0.4 )
				{
					System.Random rand = new System.Random();
					HitTimes = rand.Next( 2, 7 );
					for(int i=0; i<HitTimes; i++)
					{
						MovingParticles( attacker, 0x36D4, 7, 0, false, true, 1868, 3, 9502, 4019, 0x47E, 0x100 );
						AOS.Damage(attacker, this, 15, true, 0, 100, 0, 0, 0 );
					}
					attacker.SendMessage("The turkey launches hot gravy at you, hitting you "+HitTimes+" times");
				}
			}

			base.OnDamagedBySpell( attacker );
		}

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



	public class MadAlchemist : BaseChampion
	{
		/// <summary>
		/// Time of the last OnThink polymorph. It starts at DateTime.MinValue and is not
		/// serialized, so after creation or a reload the 100-second wait is already over.
		/// </summary>
		private DateTime lastability;
		public override bool CantbeSupreme { get { return true; } }

		public override Engines.CannedEvil.ChampionSkullType SkullType{ get{ return Engines.CannedEvil.ChampionSkullType.Greed; } }

		[Constructable]
		public MadAlchemist() : base( AIType.AI_Super)
		{
			Name = "Demitry";
			Title = "the mad alchemist";
			Body = 400;

			Hue = 33772;

			SetStr( 305, 425 );
			SetDex( 72, 150 );
			SetInt( 505, 750 );

			SetHits( 20000 );
			SetStam( 102, 300 );
			SetMana( 505, 750 );

			SetDamage( 25, 35 );

			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 60, 70 );
			SetResistance( ResistanceType.Fire, 50, 60 );
			SetResistance( ResistanceType.Cold, 50, 60 );
			SetResistance( ResistanceType.Poison, 40, 50 );
			SetResistance( ResistanceType.Energy, 40, 50 );

			SetSkill( SkillName.MagicResist, 100.0 );
			SetSkill( SkillName.Tactics, 97.6, 100.0 );
			SetSkill( SkillName.Wrestling, 97.6, 100.0 );
			SetSkill( SkillName.Magery, 50, 55 );
			SetSkill( SkillName.Meditation, 97.6, 100.0 );

			Fame = 22500;
			Karma = -22500;

			VirtualArmor = 70;

			AddItem( new HoodedShroudOfShadows(hue:1864) );
			AddItem( new Cloak(1864) );
			AddItem( new Sandals(hue:1864) );
			HairItemID = 8251;
			HairHue = 1864;
			FacialHairItemID = 8255;
			FacialHairHue = 1864;

			PackItem( new RandomTalisman());
			PackItem( new RandomTalisman());
			PackItem( new RandomTalisman());
			PackItem( new RandomTalisman());
			PackItem( new RandomTalisman());
			PackItem( new RandomTalisman());
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.SuperBoss, 10 );
		}

		public override bool AlwaysMurderer{ get{ return true; } }
		public override bool AutoDispel{ get{ return true; } }
		public override double AutoDispelChance{ get{ return 0.8; } }
		/// <summary>
		/// Core.SE has opposite effects here: with SE on, the boss is not bard immune but cannot be
		/// provoked or calmed.
		/// </summary>
		public override bool BardImmune { get { return !Core.SE; } }
		public override bool Unprovokable{ get{ return Core.SE; } }
		public override bool Uncalmable{ get{ return Core.SE; } }
		public override Poison PoisonImmune{ get{ return Poison.Deadly; } }
		public override bool ShowFameTitle{ get{ return false; } }
		public override bool ClickTitle{ get{ return false; } }

		/// <summary>
		/// One-minute timer that undoes a Polymorph. It clears the body and hue mods and releases
		/// the lock only while the owner's polymorph action is still held. If that action has
		/// already ended, as OnBeforeDeath does, the tick changes nothing.
		/// </summary>
		private class ExpirePolymorphTimer : Timer
		{
			private Mobile m_Owner;

			public ExpirePolymorphTimer( Mobile owner ) : base( TimeSpan.FromMinutes( 1.0 ) )
			{
				m_Owner = owner;
				Priority = TimerPriority.OneSecond;
			}

			protected override void OnTick()
			{
				if ( !m_Owner.CanBeginAction( typeof( Spells.Seventh.PolymorphSpell ) ) )
				{
					m_Owner.BodyMod = 0;
					m_Owner.HueMod = -1;
					m_Owner.EndAction( typeof( Spells.Seventh.PolymorphSpell ) );
				}
			}
		}

		/// <summary>
		/// Gives m the turkey body for one minute. When m carries the boss's normal name, as when
		/// OnThink passes the boss itself, it first summons two waves of helpers and renames the
		/// boss. It also clears the target of every player and every controlled, summoned or
		/// other-team creature within 100 tiles. Plain same-team creatures keep their targets.
		/// </summary>
		public void Polymorph( Mobile m )
		{
			if( m.Name == "Demitry" )
			{
				SpawnRatmen( this );
				SpawnRatmen( this );
				Name = "A Mad Turkey";
				Title = "";
				foreach( Mobile mob in GetMobilesInRange( 100 ) )
				{
					if( mob is BaseCreature )
					{
						if( ((BaseCreature)mob).Controlled || ((BaseCreature)mob).Summoned || ((BaseCreature)mob).Team != this.Team )
						{
							mob.Combatant = null;
							continue;
						}
					}
					if( mob.Player )
						mob.Combatant = null;
				}
			}
			// Necromancy, animal and arcane forms are removed first, so those transformations do
			// not stand in the way of the body change below.
			if ( Spells.Necromancy.TransformationSpell.UnderTransformation( m ) )
				Spells.Necromancy.TransformationSpell.RemoveContext( m, true );

			if ( Spells.Ninjitsu.AnimalForm.UnderTransformation( m ) )
				Spells.Ninjitsu.AnimalForm.RemoveContext( m, true );

			if ( Spells.Spellweaving.ArcaneForm.UnderTransformation( m ) )
				Spells.Spellweaving.ArcaneForm.RemoveContext( m, true );

			// Returns if a polymorph or incognito action is already held or a body mod is already
			// active. The name branch above has already run by this point.
			if ( !m.CanBeginAction( typeof( Spells.Seventh.PolymorphSpell ) ) || !m.CanBeginAction( typeof( Spells.Fifth.IncognitoSpell ) ) || m.IsBodyMod )
				return;

			// Dismounts first. If the mobile is still mounted afterwards, nothing is changed.
			if ( m.Mount != null )
				m.Mount.Rider = null;

			if ( m.Mounted )
				return;

			// BeginAction takes the polymorph lock that the expire timer later checks and
			// releases.
			if ( m.BeginAction( typeof( Spells.Seventh.PolymorphSpell ) ) )
			{
				Item disarm = m.FindItemOnLayer( Layer.OneHanded );

				// Movable one- and two-handed items go to the backpack; items that cannot be moved
				// stay equipped.
				if ( disarm != null && disarm.Movable )
					m.AddToBackpack( disarm );

				disarm = m.FindItemOnLayer( Layer.TwoHanded );

				if ( disarm != null && disarm.Movable )
					m.AddToBackpack( disarm );

				// Body 30 and the 1864 to 1872 hue match the turkey creatures.
				m.BodyMod = 30;
				m.HueMod = Utility.RandomMinMax( 1864, 1872 );;

				new ExpirePolymorphTimer( m ).Start();
			}
		}

		/// <summary>
		/// Summons 3 to 5 LesserMadTurkey on the boss's team. It does nothing if the boss has no
		/// map, or if 16 or more LesserMadTurkey are within 10 tiles.
		/// </summary>
		public void SpawnRatmen( Mobile target )
		{
			Map map = this.Map;

			if ( map == null )
				return;

			int inPlayerArea = 0;

			// Counts every LesserMadTurkey within 10 tiles, whatever its team.
			foreach( Mobile m in GetMobilesInRange( 10 ) )
			{
				if( m is LesserMadTurkey )
				{
					inPlayerArea++;
				}
			}
			if( inPlayerArea < 16 )
			{
				this.PlaySound( 0x3D );
				for ( int i = Utility.RandomMinMax( 3, 5 ); i > 0; --i )
				{
					BaseCreature spawn;
					spawn = new LesserMadTurkey();
					spawn.Team = this.Team;
					spawn.Fame = 0;

					bool validLocation = false;
					Point3D loc = this.Location;

					// 70 percent branch: up to ten tries at a tile within one step of the boss,
					// with X and Y each offset by -1, 0 or +1. Each try tests the boss's Z first,
					// then the ground's average Z there.
					if( Utility.RandomDouble() <= 0.7 ) //attacker
					{
						for ( int j = 0; !validLocation && j < 10; ++j )
						{
							int x = X + Utility.Random( 3 ) - 1;
							int y = Y + Utility.Random( 3 ) - 1;
							int z = map.GetAverageZ( x, y );

							if ( validLocation = map.CanFit( x, y, this.Z, 16, false, false ) )
								loc = new Point3D( x, y, Z );
							else if ( validLocation = map.CanFit( x, y, z, 16, false, false ) )
								loc = new Point3D( x, y, z );
						}
					}
					else //defender
					{
						// Otherwise the spawn goes on the target's tile, but only if the boss has
						// line of sight. It tests the boss's Z first, then the target's Z.
						if( this.InLOS( target ) )
						{
							for ( int j = 0; !validLocation && j < 10; ++j )
							{
								int x = target.X;
								int y = target.Y;
								int z = target.Z;

								if ( validLocation = map.CanFit( x, y, this.Z, 16, false, false ) )
									loc = new Point3D( x, y, Z );
								else if ( validLocation = map.CanFit( x, y, z, 16, false, false ) )
									loc = new Point3D( x, y, z );
							}
						}
					}
					// If no try found room, loc is still the boss's own location, so the helper
					// appears on the boss.
					spawn.MoveToWorld( loc, map );
					// When Polymorph passes the boss itself, the helpers get no combatant set.
					if( target.Name != "Demitry" )
						spawn.Combatant = target;
				}
			}
		}

		/// <summary>
		/// Makes two independent rolls: 10 percent to polymorph the target and 20 percent to summon
		/// helpers near it. One call can do both, either or neither.
		/// </summary>
		public void DoSpecialAbility( Mobile target )
		{
			if ( target == null || target.Deleted )
				return;

			if( Utility.RandomDouble() <= 0.1 )
				Polymorph( target );
			if( Utility.RandomDouble() <= 0.2 )
				SpawnRatmen( target );
		}

		/// <summary>
		/// Both entries are ThanksgivingBag, so the random pick in GiveArtifact always yields a
		/// bag.
		/// </summary>
		static Type[] artys = new Type[]{ typeof( ThanksgivingBag ), typeof( ThanksgivingBag ) };

		public override void OnThink()
		{
			// While fighting at 10000 hits or more, each think has a 2 percent chance to polymorph
			// one random eligible mobile within 8 tiles and in line of sight. This happens at most
			// once per 100 seconds.
			if ( Combatant != null && Utility.RandomDouble() <= 0.02 && Hits >= 10000 && lastability + TimeSpan.FromSeconds(100.0) < DateTime.Now )
			{
				ArrayList inRange = new ArrayList();
				foreach ( Mobile m in GetMobilesInRange( 8 ) )
				{
					if( m != this && CanBeHarmful(m) && InLOS( m ) )
					{
						if( m is BaseCreature )
						{
							// Pets, summons and other-team creatures are candidates. Other
							// creatures count only if they are players.
							if( ((BaseCreature)m).Controlled || ((BaseCreature)m).Summoned || ((BaseCreature)m).Team != this.Team )
							{
								inRange.Add( m );
								continue;
							}
						}
						if( m.Player )
							inRange.Add( m );
					}
				}

				if ( inRange.Count <= 0 ) return;

				Mobile mTarg = inRange[Utility.Random( inRange.Count )] as Mobile;
				if( mTarg != null )
				{
					mTarg.PlaySound( 0x3D );

					Polymorph( mTarg );
					// The cooldown starts only once a target was picked; an empty candidate list
					// returns without touching it.
					lastability = DateTime.Now;
				}
			}

			// Below 10000 hits, the boss polymorphs itself whenever no body mod is active. The
			// expire timer clears the mod after a minute, so this repeats about every minute. Each
			// repeat summons helpers and resets nearby targets again.
			if( Hits < 10000 && !IsBodyMod )
			{ //Turn into a mad turkey
				Polymorph( this );
			}
			else if( Body == 400 )
			{ //Normal champ
				// Restores the normal name and title whenever Body reports 400, the value the
				// constructor sets.
				Name = "Demitry";
				Title = "the mad alchemist";
			}
		}

		public override void OnGotMeleeAttack( Mobile attacker )
		{
			base.OnGotMeleeAttack( attacker );

			// The teleport needs Hits above 1000, an attacker beyond one tile and a 0.8 percent
			// roll. The else branch rolls again, so DoSpecialAbility runs 40 percent of the time
			// when the teleport did not.
			if( Utility.RandomDouble() <= 0.008 && Hits > 1000 && !attacker.InRange( this, 1 ) )
			{ //teleport behind attacker
				Location = attacker.Location;
				FixedParticles( 0x376A, 9, 32, 5039, EffectLayer.Waist );
				attacker.PlaySound( 510 );
			}
			else if ( Utility.RandomDouble() <= 0.40 )
				DoSpecialAbility( attacker );

		}

		public override void OnGaveMeleeAttack( Mobile defender )
		{
			base.OnGaveMeleeAttack( defender );

			// Every melee hit the boss lands tries DoSpecialAbility, which makes its own 10 and 20
			// percent rolls.
			DoSpecialAbility( defender );

		}

		public override void OnDamagedBySpell( Mobile caster )
		{
			base.OnDamagedBySpell( caster );

			// Both spell reactions need the caster beyond one tile. The 5 percent special and the
			// 3 percent teleport are separate rolls, so both can happen on one spell.
			if( Utility.RandomDouble() < 0.05 && !caster.InRange( this, 1 ) )
				DoSpecialAbility( caster );
			if( Utility.RandomDouble() <= 0.03 && Hits > 1000 && !caster.InRange( this, 1 ) )
			{ //teleport behind attacker
				Location = caster.Location;
				FixedParticles( 0x376A, 9, 32, 5039, EffectLayer.Waist );
				caster.PlaySound( 510 );
			}
		}

		public override bool OnBeforeDeath()
		{ //get back mad alchemist form and reset name, hand out artys reward
			// Restores the normal name and body first. EndAction releases the polymorph lock, so a
			// pending expire timer finds nothing to undo.
			Name = "Demitry";
			Title = "the mad alchemist";

			BodyMod = 0;
			HueMod = -1;
			this.EndAction( typeof( Spells.Seventh.PolymorphSpell ) );

			// Rewards are handed out before base.OnBeforeDeath runs.
			GiveArtifact( artys );

			return base.OnBeforeDeath();
		}

		/// <summary>
		/// Gives one random item from artylist to each mobile that GetLootingRights marks as having
		/// a right, based on DamageEntries and HitsMax. It gives nothing in a region that forbids
		/// artifact spawns.
		/// </summary>
		public void GiveArtifact( Type[] artylist )
		{
			if ( Region != null && !Region.CanSpawnArtifacts() )
				return;

			//The list of people who won an arty
			ArrayList arty = new ArrayList();
			//Get list of all winners and add them into a list
			List<DamageStore> rights = GetLootingRights( this.DamageEntries, this.HitsMax );
			// Walks the rights list backwards, so winners are rewarded in reverse list order.
			for ( int i = rights.Count - 1; i >= 0; --i )
			{
				DamageStore ds = rights[i];
				if ( ds.m_HasRight )
					arty.Add( ds.m_Mobile );
			}

			if ( rights.Count == 0 )
				return;

			//Give em the items
			for ( int i = 0; i < arty.Count; ++i )
			{
				Mobile m = (Mobile)arty[i];
				Item item = Loot.Construct(artylist[Utility.Random(artylist.Length)] );
				m.SendMessage( 0xC8, "As reward for defeating the mad alchemist, a special gift has been bestoyed to you." );
				Container pack = m.Backpack;
				// If there is no backpack or it cannot take the item, the item goes to the bank
				// box instead.
				if ( pack == null || !pack.TryDropItem( m, item, false ) )
					m.BankBox.DropItem( item );
			}
		}

		public MadAlchemist( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0 follows the base champion state; no other fields are saved.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
