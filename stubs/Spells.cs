// Stand-in for the host game server's spells: the Spell base and its casting sequence, SpellInfo,
// SpellHelper, reagents, the stock spells and transformations that the scripts name, and the
// console verbs [cast (a client casting from its spellbook) and [setskill.
using System;
using System.Collections.Generic;
using System.Linq;
using Server.Commands;
using Server.Items;
using Server.Mobiles;
using Server.Multis;
using Server.Network;

namespace Server
{
	/// <summary>A spell as the core sees it: what a mobile is casting.</summary>
	public interface ISpell
	{
		bool IsCasting { get; }
	}

	/// <summary>Inside a mobile, "Spell.Mute( ... )" names the mobile's Spell property: this hands it on to Spell.Mute.</summary>
	public static class SpellMuteExtensions
	{
		public static void Mute( this ISpell spell, Mobile m, int duration ) { Spells.Spell.Mute( m, duration ); }
		public static void Mute( this ISpell spell, Mobile m, int duration, double delay ) { Spells.Spell.Mute( m, duration, delay ); }
	}
}

namespace Server.Spells
{
	public enum SpellCircle { First, Second, Third, Fourth, Fifth, Sixth, Seventh, Eighth }

	public enum SpellState { None, Casting, Sequencing }

	public class SpellInfo
	{
		public string Name { get; set; }
		public string Mantra { get; set; }
		public SpellCircle Circle { get; set; }
		public int Action { get; set; }
		public int HandEffect { get; set; }
		public Type[] Reagents { get; set; }

		public SpellInfo( string name, string mantra, SpellCircle circle, int action, int handEffect, params Type[] reagents )
		{
			Name = name;
			Mantra = mantra;
			Circle = circle;
			Action = action;
			HandEffect = handEffect;
			Reagents = reagents;
		}
	}

	public static class Reagent
	{
		public static Type SulfurousAsh { get { return typeof( SulfurousAsh ); } }
	}

	public abstract class Spell : ISpell
	{
		private static readonly int[] m_ManaTable = { 4, 6, 9, 11, 14, 20, 40, 50 };
		protected static readonly Dictionary<Mobile, DateTime> m_Silenced = new Dictionary<Mobile, DateTime>();

		private Mobile m_Caster;
		private Item m_Scroll;
		private SpellInfo m_Info;
		internal IEntity m_Answer;

		public Mobile Caster { get { return m_Caster; } }
		public Item Scroll { get { return m_Scroll; } }
		public SpellInfo Info { get { return m_Info; } }
		public SpellState State { get; set; }
		public bool IsCasting { get { return State == SpellState.Casting; } }
		public SpellCircle Circle { get { return m_Info.Circle; } }

		public virtual bool DelayedDamage { get { return false; } }
		public virtual int RequiredMana { get { return m_ManaTable[(int)Circle]; } }
		public virtual double RequiredSkill { get { return 0.0; } }

		public Spell( Mobile caster, Item scroll, SpellInfo info )
		{
			m_Caster = caster;
			m_Scroll = scroll;
			m_Info = info;
		}

		public virtual TimeSpan GetCastDelay() { return TimeSpan.FromSeconds( 0.5 + 0.25 * (int)Circle ); }
		public virtual bool CheckCast() { return true; }
		public virtual void OnBeginCast() { }
		public abstract void OnCast();
		public virtual double GetDamageScalar( Mobile target ) { return 1.0; }

		/// <summary>Begins the cast: the caster says the mantra and OnCast runs after the cast delay.</summary>
		public bool Cast()
		{
			DateTime until;
			if ( m_Caster.Deleted || !m_Caster.Alive )
				return false;
			if ( m_Caster.Spell != null && m_Caster.Spell.IsCasting )
			{
				m_Caster.SendLocalizedMessage( 502642 ); // You are already casting a spell.
				return false;
			}
			if ( m_Silenced.TryGetValue( m_Caster, out until ) && until > DateTime.UtcNow )
			{
				m_Caster.SendMessage( "You are silenced and cannot cast." );
				return false;
			}
			if ( m_Caster.Region != null && !m_Caster.Region.OnBeginSpellCast( m_Caster, this ) || !CheckCast() )
				return false;
			if ( m_Info.Mantra != null )
				m_Caster.PublicOverheadMessage( MessageType.Spell, m_Caster.SpeechHue, false, m_Info.Mantra );
			State = SpellState.Casting;
			m_Caster.Spell = this;
			OnBeginCast();
			Timer.DelayCall( GetCastDelay(), delegate
			{
				if ( State != SpellState.Casting || m_Caster.Spell != this || !m_Caster.Alive )
				{
					State = SpellState.None;
					return;
				}
				State = SpellState.Sequencing;
				OnCast();
				if ( m_Answer != null && m_Caster.Target != null )
					m_Caster.Target.Invoke( m_Caster, m_Answer );
			} );
			return true;
		}

		/// <summary>The cast goes off: without a scroll the reagents come from the backpack; the mana is taken.</summary>
		public virtual bool CheckSequence()
		{
			if ( State != SpellState.Sequencing || m_Caster.Deleted || !m_Caster.Alive )
				return false;
			Container pack = m_Caster.Backpack;
			if ( m_Scroll == null && Array.Exists( m_Info.Reagents, r => pack == null || pack.GetAmount( r ) < 1 ) )
			{
				m_Caster.SendLocalizedMessage( 502630 ); // More reagents are needed for this spell.
				return false;
			}
			if ( m_Caster.Mana < RequiredMana )
			{
				m_Caster.SendLocalizedMessage( 502625 ); // Insufficient mana for this spell.
				return false;
			}
			if ( m_Scroll != null )
				m_Scroll.Consume();
			else
				foreach ( Type r in m_Info.Reagents )
					pack.ConsumeTotal( r, 1 );
			m_Caster.Mana -= RequiredMana;
			return true;
		}

		/// <summary>A harmful cast: the target must be alive, harmable, within 12 tiles and in sight.</summary>
		public virtual bool CheckHSequence( Mobile target )
		{
			if ( !target.Alive )
				m_Caster.SendLocalizedMessage( 501857 ); // This spell won't work on that!
			else if ( !m_Caster.CanBeHarmful( target ) )
				m_Caster.SendMessage( "You cannot harm that." );
			else if ( !m_Caster.InRange( target, 12 ) )
				m_Caster.SendLocalizedMessage( 500446 ); // That is too far away.
			else if ( !m_Caster.InLOS( target ) )
				m_Caster.SendLocalizedMessage( 500237 ); // Target can not be seen.
			else
				return CheckSequence();
			return false;
		}

		public virtual void FinishSequence()
		{
			State = SpellState.None;
			if ( m_Caster.Spell == this )
				m_Caster.Spell = null;
		}

		/// <summary>The shard's spell mute: the mobile cannot cast for the given seconds (as BaseWeapon.Mute bars its swings).</summary>
		public static void Mute( Mobile m, int duration ) { m_Silenced[m] = DateTime.UtcNow.AddSeconds( duration ); }
		public static void Mute( Mobile m, int duration, double delay ) { Mute( m, duration ); }
	}

	/// <summary>The client's casting from a spellbook, and the staff's skill setting, as console verbs.</summary>
	public static class SpellCommands
	{
		public static void Initialize()
		{
			CommandSystem.Register( "cast", AccessLevel.Player, Cast );
			CommandSystem.Register( "setskill", AccessLevel.GameMaster, SetSkill );
		}

		private static void Cast( CommandEventArgs e )
		{
			Type type = typeof( Spell ).Assembly.GetTypes().FirstOrDefault( t => t.Name.Equals( e.GetString( 0 ), StringComparison.OrdinalIgnoreCase ) && t.IsSubclassOf( typeof( Spell ) ) && !t.IsAbstract );
			IEntity target = e.Length > 1 ? World.FindEntity( new Serial( e.GetInt32( 1 ) ) ) : null;
			if ( type == null )
				e.Mobile.SendMessage( "No spell with that name." );
			else if ( e.Length > 1 && target == null )
				e.Mobile.SendMessage( "Nothing with that serial." );
			else
			{
				Spell spell = (Spell)Activator.CreateInstance( type, e.Mobile, null );
				spell.m_Answer = target;
				spell.Cast();
			}
		}

		private static void SetSkill( CommandEventArgs e )
		{
			SkillName name;
			double value;
			if ( e.Length < 2 || !Enum.TryParse( e.GetString( 0 ), true, out name ) || !double.TryParse( e.GetString( 1 ), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value ) )
				e.Mobile.SendMessage( "Usage: [setskill SKILL VALUE" );
			else
			{
				e.Mobile.Skills[name].Base = value;
				e.Mobile.SendMessage( "{0} set to {1:F1}", name, e.Mobile.Skills[name].Base );
			}
		}
	}

	/// <summary>The cursor of a spell cast on one mobile: when the cast goes off on a mobile in range, the effect runs on it.</summary>
	public class SpellTarget : Server.Targeting.Target
	{
		private Spell m_Spell;
		private Action<Mobile> m_Effect;

		public SpellTarget( Spell spell, Action<Mobile> effect ) : base( 12, false, Server.Targeting.TargetFlags.Beneficial )
		{
			m_Spell = spell;
			m_Effect = effect;
		}

		protected override void OnTarget( Mobile from, object targeted )
		{
			Mobile m = targeted as Mobile;
			if ( m == null || !from.CanBeBeneficial( m ) )
				from.SendLocalizedMessage( 501857 ); // This spell won't work on that!
			else if ( !from.InRange( m, Range ) )
				from.SendLocalizedMessage( 500446 ); // That is too far away.
			else if ( m_Spell.CheckSequence() )
			{
				from.DoBeneficial( m );
				m_Effect( m );
			}
		}

		protected override void OnTargetFinish( Mobile from ) { m_Spell.FinishSequence(); }
	}

	public static class SpellHelper
	{
		/// <summary>The stock healing spells' plain effects: cure the poison, heal by the skill, raise the dead.</summary>
		public static void CureEffect( Mobile m ) { m.CurePoison( null ); }
		public static void HealEffect( Mobile caster, Mobile m, SkillName skill ) { m.Heal( 5 + (int)( caster.Skills[skill].Value / 5 ), caster ); }
		public static void ResurrectEffect( Mobile m ) { m.Resurrect(); }

		public static void Turn( Mobile from, object to )
		{
			if ( to is IPoint2D && from != to )
				from.Direction = from.GetDirectionTo( (IPoint2D)to );
		}

		/// <summary>A creature that reflects the spell (CheckReflect) turns it back on the caster.</summary>
		public static bool CheckReflect( int circle, ref Mobile caster, ref Mobile target )
		{
			bool reflect = false;
			if ( target is BaseCreature )
				( (BaseCreature)target ).CheckReflect( caster, ref reflect );
			if ( reflect )
			{
				Mobile m = caster;
				caster = target;
				target = m;
			}
			return reflect;
		}

		public static bool ValidIndirectTarget( Mobile from, Mobile to ) { return from != to && !to.Deleted; }

		/// <summary>Whether a house covers the spot.</summary>
		public static bool CheckMulti( Point3D p, Map map ) { return BaseHouse.FindHouseAt( p, map ) != null; }

		/// <summary>In combat: hurt by someone within the damage records' expiry.</summary>
		public static bool CheckCombat( Mobile m ) { return m.DamageEntries.Exists( e => !e.HasExpired ); }

		/// <summary>Spell damage by kind; a creature hears whose spell hurt it.</summary>
		public static void Damage( Spell spell, Mobile target, double damage, int phys, int fire, int cold, int pois, int nrgy, int chaos )
		{
			double scalar = 1.0;
			if ( target is BaseCreature )
				( (BaseCreature)target ).AlterDamageScalarFrom( spell.Caster, ref scalar );
			if ( AOS.Damage( target, spell.Caster, (int)( damage * scalar ), false, phys, fire, cold, pois, nrgy, chaos, 0, false ) > 0 && target is BaseCreature && target.Alive )
				( (BaseCreature)target ).OnDamagedBySpell( spell.Caster );
		}

		public static void Damage( TimeSpan delay, Mobile target, Mobile from, double damage )
		{
			if ( delay <= TimeSpan.Zero )
				target.Damage( (int)damage, from );
			else
				Timer.DelayCall( delay, delegate { target.Damage( (int)damage, from ); } );
		}
	}
}

namespace Server.Spells.First
{
	public class HealSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Heal", null, SpellCircle.First, 0, 0 );

		public HealSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { Caster.Target = new SpellTarget( this, m => SpellHelper.HealEffect( Caster, m, SkillName.Magery ) ); }
	}
}

namespace Server.Spells.Second
{
	public class CureSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Cure", null, SpellCircle.Second, 0, 0 );

		public CureSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { Caster.Target = new SpellTarget( this, SpellHelper.CureEffect ); }
	}
}

namespace Server.Spells.Third { }

namespace Server.Spells.Fourth
{
	public class RecallSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Recall", null, SpellCircle.Fourth, 0, 0 );

		public RecallSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { FinishSequence(); }

		/// <summary>The shard's travel rule at a spot: the region there must allow travel.</summary>
		public static bool CheckTravel( Spell spell, Point3D loc, Map map, Mobile caster, bool message ) { return map == null || map.GetRegion( loc ).AllowTravel(); }
	}
}

namespace Server.Spells.Fifth
{
	public class IncognitoSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Incognito", null, SpellCircle.Fifth, 0, 0 );

		public IncognitoSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { FinishSequence(); }
	}
}

namespace Server.Spells.Sixth { }

namespace Server.Spells.Seventh
{
	public class PolymorphSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Polymorph", null, SpellCircle.Seventh, 0, 0 );

		public PolymorphSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { FinishSequence(); }

		/// <summary>The shard's helper: ends a polymorph and every transformation on the mobile.</summary>
		public static void RemoveForms( Mobile m )
		{
			if ( !m.CanBeginAction( typeof( PolymorphSpell ) ) )
			{
				m.BodyMod = 0;
				m.HueMod = -1;
				m.EndAction( typeof( PolymorphSpell ) );
			}
			Necromancy.TransformationSpell.RemoveContext( m, true );
			Ninjitsu.AnimalForm.RemoveContext( m, true );
			Spellweaving.ArcaneForm.RemoveContext( m, true );
		}
	}
}

namespace Server.Spells.Eighth
{
	public class ResurrectionSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Resurrection", null, SpellCircle.Eighth, 0, 0 );

		public ResurrectionSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { Caster.Target = new SpellTarget( this, SpellHelper.ResurrectEffect ); }
	}
}

namespace Server.Spells.Necromancy
{
	/// <summary>The shard's checks on a transformed mobile: no transformation exists in the stand-in yet.</summary>
	public static class TransformationSpell
	{
		public static bool UnderTransformation( Mobile m ) { return false; }
		public static void RemoveContext( Mobile m, bool resetGraphics ) { }
	}
}

namespace Server.Spells.Ninjitsu
{
	/// <summary>The shard's checks on a transformed mobile: no transformation exists in the stand-in yet.</summary>
	public static class AnimalForm
	{
		public static bool UnderTransformation( Mobile m ) { return false; }
		public static void RemoveContext( Mobile m, bool resetGraphics ) { }
	}
}

namespace Server.Spells.Spellweaving
{
	/// <summary>The shard's checks on a transformed mobile: no transformation exists in the stand-in yet.</summary>
	public static class ArcaneForm
	{
		public static bool UnderTransformation( Mobile m ) { return false; }
		public static void RemoveContext( Mobile m, bool resetGraphics ) { }
	}
}

namespace Server.Spells.Chivalry
{
	public class RemoveCurseSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Remove Curse", null, SpellCircle.First, 0, 0 );

		public RemoveCurseSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { FinishSequence(); }

		/// <summary>The shard's helpers: a mobile is cursed while a spell or weapon mute or a lowering stat mod holds; removing lifts them.</summary>
		public static bool IsCursed( Mobile m ) { DateTime until; return BaseWeapon.IsMuted( m ) || m_Silenced.TryGetValue( m, out until ) && until > DateTime.UtcNow || m.StatMods.Exists( s => s.Offset < 0 ); }
		public static void RemoveCurses( Mobile m ) { BaseWeapon.Mute( m, 0, 0 ); m_Silenced.Remove( m ); m.StatMods.FindAll( s => s.Offset < 0 ).ForEach( s => m.RemoveStatMod( s.Name ) ); }
	}

	public class CleanseByFireSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Cleanse By Fire", null, SpellCircle.First, 0, 0 );

		public CleanseByFireSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { Caster.Target = new SpellTarget( this, SpellHelper.CureEffect ); }
	}

	public class CloseWoundsSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Close Wounds", null, SpellCircle.First, 0, 0 );

		public CloseWoundsSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { Caster.Target = new SpellTarget( this, m => SpellHelper.HealEffect( Caster, m, SkillName.Chivalry ) ); }
	}

	public class NobleSacrificeSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Noble Sacrifice", null, SpellCircle.First, 0, 0 );

		public NobleSacrificeSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		/// <summary>Every mobile within 3 tiles the caster may help is raised, cured and healed.</summary>
		public override void OnCast()
		{
			if ( CheckSequence() )
				foreach ( Mobile m in Caster.GetMobilesInRange( 3 ).ToList() )
					if ( m != Caster && Caster.CanBeBeneficial( m, false ) )
					{
						SpellHelper.ResurrectEffect( m );
						SpellHelper.CureEffect( m );
						SpellHelper.HealEffect( Caster, m, SkillName.Chivalry );
					}
			FinishSequence();
		}
	}
}

namespace Server.Spells.Bushido
{
	public abstract class SamuraiSpell : Spell
	{
		public SamuraiSpell( Mobile caster, Item scroll, SpellInfo info ) : base( caster, scroll, info ) { }

		public override bool CheckCast()
		{
			if ( Caster.Skills[SkillName.Bushido].Value < RequiredSkill )
			{
				Caster.SendMessage( "You need {0:F1} Bushido skill to perform that attack.", RequiredSkill );
				return false;
			}
			return base.CheckCast();
		}
	}
}

namespace Server.Spells.Mysticism { }

namespace Server.Spells.SkillMasteries { }
