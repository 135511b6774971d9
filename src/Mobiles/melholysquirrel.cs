/*
 * Defines a tamable holy squirrel that fights evil and heals with Chivalry spells. Three fields
 * link its methods: healtarget is whom to help, lastheal throttles healing, and lastcombatant
 * remembers a past opponent. When not fighting, OnThink picks a master or itself as the target and
 * calls DoHeal. DoHeal, for a target within 2 tiles, casts Cleanse by Fire, Close Wounds or Noble
 * Sacrifice depending on the target's state. OnMovement offers the same healing to hurt players
 * who approach, and the type alias lets saves that name holysquirrel load into this class.
 */
using System; 
using Server.Items; 
using Server.ContextMenus; 
using Server.Misc; 
using Server.Spells;
using Server.Spells.Chivalry;
using Server.Network; 
using Server.Mobiles; 
using Server.Gumps; 
using Server.Targeting;
using Server.Engines.PartySystem;
using Server.Commands;
using Server.Commands.Generic;

namespace Server.Mobiles 
{ 
  [CorpseName( "an albino squirrel corpse" )] 
  [TypeAlias( "Server.Mobiles.holysquirrel" )]  

  public class melholysquirrel : BaseCreature 
  {         
		/// <summary>
		/// Copied from Combatant at the end of OnThink. OnMovement refuses to help a dead player
		/// who matches it.
		/// </summary>
		private Mobile lastcombatant;
		/// <summary>
		/// Holds whom DoHeal acts on. OnThink sets it to a master or to the squirrel itself, and
		/// OnMovement sets it to an approaching player. It is not serialized, so it is null again
		/// after a load.
		/// </summary>
		private Mobile healtarget;
		/// <summary>
		/// Starts at DateTime.MinValue, so the first DoHeal call is never throttled.
		/// </summary>
		private DateTime lastheal;
	    
		[Constructable] 
		public melholysquirrel() : base( AIType.AI_Super, FightMode.Evil, 10, 1, 0.12, 0.19 ) 
		{ 
			Name = "a holy squirrel";
			Body = 278;
			BaseSoundID = 392;
			
			Hue = 1153;
			
			SetStr( 94 ); 
			SetDex( 265 ); 
			SetInt( 230 );
			     
			SetHits( 153 ); 
			SetMana( 560 ); 

			SetDamage( 07, 13 ); 

			SetDamageType( ResistanceType.Physical, 60 ); 
			SetDamageType( ResistanceType.Energy, 40 ); 

			// Utility.Random(from, count) returns from up to from+count-1, so these caps range
			// over 100 to 219, 100 to 219, 100 to 299 and 100 to 229.
			Skills[SkillName.Magery].Cap = (double)Utility.Random( 100,  120 );
			Skills[SkillName.EvalInt].Cap = (double)Utility.Random( 100, 120 );
			Skills[SkillName.Chivalry].Cap = (double)Utility.Random( 100, 200 );
			Skills[SkillName.Spellweaving].Cap = (double)Utility.Random( 100, 130 );

			SetResistance( ResistanceType.Physical, 90 ); 
			SetResistance( ResistanceType.Fire, 90 ); 
			SetResistance( ResistanceType.Cold, 90 ); 
			SetResistance( ResistanceType.Poison, 70 ); 
			SetResistance( ResistanceType.Energy, 90 ); 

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
		/// <summary>
		/// Control chance is always 1.0, so commands given to the squirrel never fail the control
		/// roll.
		/// </summary>
		public override double GetControlChance( Mobile m ) { return 1.0; }
		
		public void DoHeal()
		{
			// Enforces a 4-second cooldown. The timestamp is updated before the target checks, so
			// even a call that finds no target, or one out of range, restarts the wait.
			if ( lastheal + TimeSpan.FromSeconds( 4 ) > DateTime.Now )
				return;
				
			lastheal = DateTime.Now;

			if( healtarget == null )
				return;

			if( !healtarget.InRange( this, 2 ) ) // 2 tiles away
				return;

			// The checks are exclusive and run in order. Poison is cured first even if the target
			// is also hurt, then a living wounded target is healed, then a dead one gets Noble
			// Sacrifice.
			if( healtarget.Poison != null ) // We are poisoned, just cleanse them
			{
				new CleanseByFireSpell(this, null).Cast();
				return;
			}
			else if( healtarget.Alive && healtarget.Hits < healtarget.HitsMax ) // Heal them if they are alive and hurt
			{
				new CloseWoundsSpell(this, null).Cast();
				return;
			}
			else if ( !healtarget.Alive ) // Resurrect them if they are dead
			{
				new NobleSacrificeSpell(this, null).Cast();
			}
		}

		public override void OnThink()
		{
			base.OnThink();

			if ( Combatant != null )
				return;

			// A beneficial target cursor left pending by a spell is answered with healtarget on
			// this think.
			if ( Target != null && (Target.Flags & TargetFlags.Beneficial) != 0 && healtarget != null )
			{
				if ( healtarget != null )
					Target.Invoke( this, healtarget );
				else
					Target.Cancel( this, TargetCancelType.Canceled );
			}

			// Nothing more happens while a spell is still being cast.
			if (Spell != null && Spell.IsCasting)
				return;

			// Under stay, come or follow orders the master is preferred, controller first and
			// summoner otherwise. If that master is hurt, this think ends after healing them.
			if (ControlOrder == OrderType.Stay || ControlOrder == OrderType.Come || ControlOrder == OrderType.Follow)
			{
				if ( ControlMaster != null )
				{
					healtarget = ControlMaster;
					if ( healtarget.Hits < healtarget.HitsMax )
					{
						DoHeal();
						return;
					}
				}
				else if ( SummonMaster != null )
				{
					healtarget = SummonMaster;
					if ( healtarget.Hits < healtarget.HitsMax )
					{
						DoHeal();
						return;
					}
				}
			}
			
			// Otherwise the squirrel keeps helping the last chosen target if it is within 2 tiles,
			// hurt and has no negative karma.
			if( healtarget != null && InRange( healtarget, 2 ) && healtarget.Hits < healtarget.HitsMax && healtarget.Karma >= 0 )
			{
				DoHeal();
			}

			// Below a third of its own hits (under 51 of 153) the squirrel makes itself the target
			// for later thinks.
			if ( Hits < HitsMax/3 )
			{
                                healtarget = this;
			}
			
			if ( Combatant != null )
				lastcombatant = Combatant;
		}

		public override void OnMovement( Mobile m, Point3D oldLocation )
		{
		        // This 5-second window is longer than DoHeal's 4 seconds, so a recent heal blocks
		        // this check entirely.
		        if ( lastheal + TimeSpan.FromSeconds( 5 ) > DateTime.Now )
		                return;
		                
			// Reacts only to a non-frozen player, other than its own master or summoner, who has
			// just stepped to exactly 2 tiles away: within 2 now, not within 2 before, not within
			// 1. The player must also be in sight.
			if( !m.Frozen && InRange( m, 2 ) && !InRange( oldLocation, 2 ) && !InRange( m, 1 ) && InLOS( m ) && m.Player && m != ControlMaster && m != SummonMaster )
			{
				if ( !m.Alive && m == lastcombatant )
				{
					this.Say( "You tried to hurt me and deserve to remain dead!" );
					return;
				}
				if ( !m.Alive && m.Karma <= 0 )
				{
					this.Say( "I do not help evil scum like thee!" );
					return;
				}
				// Only a hurt player is chosen here; DoHeal then decides which spell fits.
				if ( m.Hits < m.HitsMax )
				{
					healtarget = m;
					DoHeal();
				}
			}
		}

		public override int Meat{ get{ return 2; } } 
		public override int Hides{ get{ return 6; } }
		
                public melholysquirrel( Serial serial ) : base( serial ) 
                { 
                } 

                public override void Serialize( GenericWriter writer ) 
                { 
                        base.Serialize( writer ); 

                        // Writes version 0 after the base data; the heal fields are not saved.
                        writer.Write( (int) 0 ); 
                } 

                public override void Deserialize( GenericReader reader ) 
                { 
                        base.Deserialize( reader ); 

                        int version = reader.ReadInt(); 
                } 
  } 
}
