/*
 * Defines a tamable good-aligned squirrel that attacks evil targets and, when out of combat, heals
 * with chivalry spells: it cleanses poison, closes wounds, or casts noble sacrifice for a dead
 * target. OnThink picks whom to heal, either its master under stay, come or follow orders or
 * itself when badly hurt. OnMovement picks players who step up to it. Both paths go through
 * DoHeal, which is throttled by the shared lastheal time. lastcombatant remembers the latest foe
 * so that a dead former attacker is refused help.
 */
using System;
using Server.Network;
using Server.Items;
using Server.Misc;
using Server.Spells.Chivalry;
using Server.Mobiles;
using Server.Targeting;

namespace Server.Mobiles
{
	[CorpseName( "an albino squirrel corpse" )]
	public class holysquirrel: BaseCreature
	{
		
		Mobile lastcombatant;
		Mobile healtarget;
		/// <summary>
		/// DoHeal stamps this time before its other checks, so even an attempt that casts nothing
		/// starts the 4-second wait.
		/// </summary>
		DateTime lastheal;

	
	[Constructable]
		public holysquirrel() : base( AIType.AI_Super, FightMode.Evil, 10, 1, 0.12, 0.19 )
	{
		Name = "a holy squirrel";
            Body = 0x116;
            BaseSoundID = 0x188;
		Hue = 1153;		
		SetStr( 32, 94);
		SetDex( 146, 265 );
		SetInt( 96, 130 );
		SetHits( 36, 153 );
		SetMana( 230, 360 );
		SetDamage( 7, 13 );
		SetDamageType( ResistanceType.Physical, 60);
		SetDamageType( ResistanceType.Energy, 40);
		// Utility.Random(min, count) returns min to min + count - 1, so the Magery and EvalInt
		// caps fall in 100 to 219, Chivalry in 100 to 299 and Spellweaving in 100 to 229.
		Skills[SkillName.Magery].Cap = Utility.Random( 100, 120 );
		Skills[SkillName.EvalInt].Cap = Utility.Random( 100, 120 );
		Skills[SkillName.Chivalry].Cap = Utility.Random( 100, 200 );
		Skills[SkillName.Spellweaving].Cap = Utility.Random( 100, 130 );
		SetResistance( ResistanceType.Physical, 70, 90 );
		SetResistance( ResistanceType.Fire, 10, 90);
		SetResistance(ResistanceType.Cold, 70, 90 );
		SetResistance(ResistanceType.Poison, 65, 70 );
		SetResistance(ResistanceType.Energy, 50, 90 );
		SetSkill( SkillName.Magery, 95.1, 97.0 );
		SetSkill( SkillName.MagicResist, 85.1, 90.0 );
		SetSkill( SkillName.Tactics, 39.3, 94.0 );
		SetSkill( SkillName.Wrestling, 49.3, 94.0 );
		SetSkill( SkillName.Chivalry, 70.3, 94.0 );
		SetSkill( SkillName.Spellweaving, 100.0, 130.0 );
		Fame = 3000;
		Karma = 15000;
		VirtualArmor = 18;

			Tamable = true;
			ControlSlots = 3;
			MinTameSkill = 95.1;
	}	

			public override FoodType FavoriteFood{ get{ return FoodType.FruitsAndVegies | FoodType.Gold; } }
			public override int ArcaneLevel{ get{ return 2; } }

		/// <summary>
		/// A controller with at least 80 Chivalry gets a karma-based chance instead of the base
		/// one: karma 0 gives 16 / 30 ≈ 0.53, and karma -80 gives (-16 + 16) / 30 = 0.
		/// </summary>
		public override double GetControlChance( Mobile m )
			{
				if ( m.Skills.Chivalry.Value >= 80.0 )
					return (m.Karma / 5.0 + 16.0) / 30.0;

				return base.GetControlChance( m );	
			}
			
		public void DoHeal()
		{
				// Returns early if less than 4 seconds have passed since the last attempt; the
				// default time lets the first call through.
				if( ( this.lastheal  + TimeSpan.FromSeconds( 4 ) ) > DateTime.Now )
					return ;
				
				this.lastheal = DateTime.Now;
				
				if( this.healtarget == null )
					return ;
					
				// The heal target must be within 2 tiles.
				if ( !this.healtarget.InRange( this, 2 ) )
					return ;
					
				 // If a cursor is pending while the heal target is also the combatant, the cursor
				 // is cancelled and nothing is cast.
				 if ( this.Target != null && this.healtarget == this.Combatant )
				{		
						this.Target.Cancel(this, TargetCancelType.Canceled);
						return ;
				}
				
			// Checks run in order (poison, then missing health on a living target, then death),
			// and only the first match casts its spell, created with a null second argument.
			if( healtarget.Poison != null )
			{
				new CleanseByFireSpell( this, null ).Cast();
				return;
			}

			if( healtarget.Alive && healtarget.Hits < healtarget.HitsMax )
			{
				new CloseWoundsSpell( this, null ).Cast();
				return;
			}

			if( !healtarget.Alive )
			{
				new NobleSacrificeSpell( this, null ).Cast();
				return ;
			}
		}

		public override void OnThink()
		{
			base.OnThink();
								
			if( this.Combatant == null )
			{
				Target t = this.Target;
				
				// A pending beneficial cursor is applied to the stored heal target.
				if( t != null && ( t.Flags & TargetFlags.Beneficial ) != 0 && this.healtarget != null )
				{					
					if ( this.healtarget != null )
					{
						t.Invoke( this, this.healtarget );
					}
					else
					{
						this.Target.Cancel(this, TargetCancelType.Canceled);
					}
				}
					
				// Nothing new starts while a spell is still being cast.
				if( this.Spell != null && this.Spell.IsCasting )
					return ;
					
				// Under stay, come or follow orders, the control master, or else the summon
				// master, becomes the heal target and is healed first if hurt.
				if ( this.ControlOrder == OrderType.Stay || this.ControlOrder == OrderType.Come || this.ControlOrder == OrderType.Follow )
				{					
					if( this.ControlMaster != null )
					{
						this.healtarget = this.ControlMaster;
						
						if ( this.healtarget.Hits < this.healtarget.HitsMax )
						{
							this.DoHeal();							
							return ;					
						}
					}
					else if( this.SummonMaster != null )
					{
						this.healtarget = this.SummonMaster;
						
						if ( this.healtarget.Hits < this.healtarget.HitsMax )
						{
							this.DoHeal();
							return ;					
						}		
					}
				}
				
				// With no target chosen, the squirrel picks itself once it falls below a third of
				// its hits; with HitsMax 150 that means under 50.
				if( this.healtarget == null && this.Hits < ( this.HitsMax/3 ) )
					this.healtarget = this;
				
				// Healing goes only to a target within 2 tiles that is hurt and has karma of 0 or
				// more.
				if( this.healtarget != null && this.InRange( this.healtarget, 2 ) && this.healtarget.Hits < this.healtarget.HitsMax && this.healtarget.Karma >= 0 )
				{
					this.DoHeal();					
					return ;
				}
			}
	
			// Remembers the combatant so that OnMovement can refuse a dead former attacker.
			if( this.Combatant != null )
				this.lastcombatant = this.Combatant;
		}		
		
		public override void OnMovement(Mobile m, Point3D oldLocation)
		{			
			// Waits 5 seconds from the last heal attempt, one second longer than DoHeal's own
			// throttle.
			if( ( this.lastheal  + TimeSpan.FromSeconds( 5 ) ) > DateTime.Now )
				return ;
			
			// Reacts only to a player who has just stepped from beyond 2 tiles to exactly 2 tiles
			// away, is in line of sight, is not frozen and is not its own master.
			if ( !m.Frozen && this.InRange( m, 2 ) && !this.InRange( oldLocation, 2 ) && !this.InRange( m, 1 ) && this.InLOS( m ) && m.Player && m != this.ControlMaster && m != this.SummonMaster  )
			{
				// A dead player who was its last combatant, or a dead one with karma of 0 or less,
				// gets only a spoken refusal; otherwise a hurt player becomes the heal target.
				if ( !m.Alive && m == this.lastcombatant )
				{
						this.Say( "You tried to hurt me and deserve to remain dead!" );
				}
				else if ( !m.Alive && m.Karma <= 0 )
				{
						this.Say( "I do not help evil scum like thee!" );
				}
				else if ( m.Hits < m.HitsMax )
				{
						this.healtarget = m;
						
						this.DoHeal();
				}
			}
		}
	
	
		public override void GenerateLoot()
		{
		AddLoot( LootPack.Poor, 5 );
		AddLoot( LootPack.Gems, 2 );
		}
	
		public override int Meat{ get{ return 2; } }
		public override int Hides{ get { return 6; } }
		
		public holysquirrel( Serial serial ) : base( serial )
		{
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
}
