/*
 * Defines a tamable healer creature that casts Chivalry spells on a chosen heal target. It casts
 * Cleanse by Fire on poison, Close Wounds on a living target that is missing hits, and Noble
 * Sacrifice on a dead target. OnThink, when the creature has no combatant and is not casting,
 * makes a hurt master the target under stay, come or follow orders, and otherwise keeps an earlier
 * target. OnMovement offers healing to hurt players who step to 2 tiles away, and refuses some
 * dead ones by speaking. All heal attempts share lastheal: DoHeal waits 4 seconds between
 * attempts, and OnMovement ignores movement within 5 seconds of the last one. The type alias lets
 * objects saved under that alias name load as this class.
 */
using System;
using Server.Items;
using Server.Targeting;
using Server.Spells;
using Server.Spells.Chivalry;
using Server.ContextMenus;
using Server.Misc;
using Server.Network;
using Server.Spells.Seventh;
using Server.Spells.Necromancy;
using Server.Spells.SkillMasteries;
using System.Linq;

namespace Server.Mobiles
{
	[CorpseName( "an albino ferret corpse" )]
	[TypeAlias("Server.Mobiles.holysquirrel")]
	public class HolyFerret : BaseCreature
	{ 
		/// <summary>
		/// Compared in OnMovement, so a dead player matching it is refused with speech.
		/// </summary>
		private Mobile lastcombatant;
		/// <summary>
		/// Chosen by OnThink and OnMovement and read by DoHeal. It is not saved, so it is null
		/// after loading.
		/// </summary>
		private Mobile healtarget;
		/// <summary>
		/// Starts at DateTime.MinValue, so the first heal attempt is never throttled. It is not
		/// saved.
		/// </summary>
		private DateTime lastheal;

		[Constructable]
		public HolyFerret() : base( AIType.AI_Super, FightMode.Evil, 10, 1, 0.12, 0.19 )
		{
			Name = "a holy ferret";
			Body = 279;
			BaseSoundID = 392;
			Hue = 1153;

			SetStr( 104 );
			SetDex( 285 );
			SetInt( 250 );

			SetHits( 200 );
			SetMana( 660 );

			SetDamage( 9, 15 );

			SetDamageType( ResistanceType.Physical, 40 );
			SetDamageType( ResistanceType.Energy, 60 );

			// Utility.Random(from, count) returns a value from from to from + count - 1. The
			// Magery cap therefore falls between 100 and 219, and the Chivalry cap between 100 and
			// 299.
			Skills[SkillName.Magery].Cap = Utility.Random(100,120);
			Skills[SkillName.EvalInt].Cap = Utility.Random(100,120);
			Skills[SkillName.Chivalry].Cap = Utility.Random(100,200);
			Skills[SkillName.Spellweaving].Cap = Utility.Random(100,130);

			SetResistance( ResistanceType.Physical, 50 );
			SetResistance( ResistanceType.Fire, 50 );
			SetResistance( ResistanceType.Cold, 70 );
			SetResistance( ResistanceType.Poison, 30 );
			SetResistance( ResistanceType.Energy, 50 );

			SetSkill( SkillName.Magery, 95.1, 97.0 );
			SetSkill( SkillName.MagicResist, 85.1, 90.0 );
			SetSkill( SkillName.Tactics, 39.3, 94.0 );
			SetSkill( SkillName.Wrestling, 49.3, 94.0 );
			SetSkill( SkillName.Chivalry, 70.3, 94.0 );
			SetSkill( SkillName.Spellweaving, 100.0, 130.0 );

			VirtualArmor = 18;

			Tamable = true;
			ControlSlots = 3;
			MinTameSkill = 95.1;
		}

		public override FoodType FavoriteFood{ get{ return FoodType.FruitsAndVegies | FoodType.Gold; } }

		/// <summary>
		/// Returning 1 unconditionally means commands succeed whatever the master's skill.
		/// </summary>
		public override double GetControlChance( Mobile m )
		{
			return 1;
		}

		public void DoHeal()
		{
			// The timestamp is set before the target checks, so an attempt that casts nothing
			// still blocks the next one for 4 seconds.
			if ( (lastheal + TimeSpan.FromSeconds( 4 )) > DateTime.Now )
				return;
			lastheal = DateTime.Now;
			if ( healtarget == null )
				return;
			if ( !healtarget.InRange( this, 2 ) )
				return;

			// At most one spell is cast per call, in priority order. A living target at full hits
			// and without poison gets nothing.
			if ( healtarget.Poison != null )
			{
				new CleanseByFireSpell( this, null ).Cast();
				return;
			}
			else if ( healtarget.Alive && healtarget.Hits < healtarget.HitsMax)
			{
				new CloseWoundsSpell( this, null ).Cast();
				return;
			}
			else if ( !healtarget.Alive )
			{
				new NobleSacrificeSpell( (Mobile)this, null ).Cast();
				return;
			}
		}

		public override void OnThink()
		{
			base.OnThink();

			if ( Combatant != null )
				return;

			// When a beneficial target cursor is open from a spell, it is applied to the heal
			// target.
			if ( Target != null && (Target.Flags & TargetFlags.Beneficial) != 0 && healtarget != null )
			{
				if ( healtarget != null )
					Target.Invoke( this, healtarget );
				else
					Target.Cancel( this, TargetCancelType.Canceled );
			}

			// A new cast is not started while the current spell is still casting.
			if ( (Spell != null) && Spell.IsCasting )
				return;

			// Under stay, come or follow orders the master becomes the heal target. A hurt master
			// is healed and ends this tick, and otherwise the summon master is the fallback.
			if ( (ControlOrder == OrderType.Stay || ControlOrder == OrderType.Come || ControlOrder == OrderType.Follow) && ( ControlMaster != null ) )
			{
				healtarget = ControlMaster;
				if ( healtarget.Hits < healtarget.HitsMax )
				{
					DoHeal();
					return;
				}
			}
			else if ( (ControlOrder == OrderType.Stay || ControlOrder == OrderType.Come || ControlOrder == OrderType.Follow) && ( SummonMaster != null ) )
			{
				healtarget = SummonMaster;
				if ( healtarget.Hits < healtarget.HitsMax )
				{
					DoHeal();
					return;
				}
			}

			// Otherwise a target chosen earlier, such as a player picked in OnMovement, is healed
			// if within 2 tiles, hurt and with karma of at least 0.
			if ( healtarget != null && InRange( healtarget, 2 ) && healtarget.Hits < healtarget.HitsMax && healtarget.Karma >= 0 )
				DoHeal();

			// HitsMax / 3 uses integer division. With 200 maximum hits the threshold is 66, so at
			// 60 hits the ferret makes itself the heal target for later ticks.
			if ( Hits < HitsMax / 3 )
				healtarget = this;

			if ( Combatant != null )
				lastcombatant = Combatant;
		}

		public override void OnMovement( Mobile m, Point3D oldLocation )
		{
			if ( (lastheal + TimeSpan.FromSeconds( 5 )) > DateTime.Now )
				return;
			// Reacts only to a non-frozen player other than its masters who was beyond 2 tiles, is
			// now exactly 2 tiles away (within 2 but not within 1) and is in line of sight.
			if (!m.Frozen && InRange( m, 2 ) && !InRange( oldLocation , 2 ) && !InRange( m, 1 ) && InLOS( m ) && m.Player && m != ControlMaster && m != SummonMaster )
			{
				// Dead players are checked first. A dead former combatant, or a dead player with
				// karma at or below 0, gets speech only, and a living hurt player becomes the heal
				// target.
				if ( !m.Alive && m == lastcombatant )
				{
					Say ( "You tried to hurt me and deserve to remain dead!");
				}
				else if ( !m.Alive && m.Karma <= 0 )
				{
					Say ( "I do not help evil scum like thee!");
				}
				else if ( m.Hits < m.HitsMax )
				{
					healtarget = m;
					DoHeal();
				}
			}
		}

		public override int Meat{ get{ return 2; } }
		public override int Hides{ get{ return 6; } }

		public HolyFerret( Serial serial ) : base( serial )
		{
		}

		/// <summary>
		/// Only the version is saved, so heal target, last combatant and heal timing all start
		/// fresh after loading.
		/// </summary>
		public override void Serialize( GenericWriter writer )
  		{
			base.Serialize( writer );

			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
