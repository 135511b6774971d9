// Stand-in for the host game server's spells: the Spell base and its casting sequence, SpellInfo,
// SpellHelper, reagents, and the stock spells and transformations that the scripts name.
using System;
using Server.Items;
using Server.Multis;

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
		private Mobile m_Caster;
		private Item m_Scroll;
		private SpellInfo m_Info;

		public Mobile Caster { get { return m_Caster; } }
		public Item Scroll { get { return m_Scroll; } }
		public SpellInfo Info { get { return m_Info; } }
		public SpellState State { get; set; }
		public bool IsCasting { get { return State == SpellState.Casting; } }
		public SpellCircle Circle { get { return m_Info.Circle; } }

		public virtual bool DelayedDamage { get { return false; } }
		public virtual int RequiredMana { get { return 0; } }
		public virtual double RequiredSkill { get { return 0.0; } }

		public Spell( Mobile caster, Item scroll, SpellInfo info )
		{
			m_Caster = caster;
			m_Scroll = scroll;
			m_Info = info;
		}

		public virtual TimeSpan GetCastDelay() { return TimeSpan.FromSeconds( 1.0 ); }
		public virtual bool CheckCast() { return true; }
		public virtual void OnBeginCast() { }
		public abstract void OnCast();
		public virtual double GetDamageScalar( Mobile target ) { return 1.0; }

		/// <summary>Begins the cast; OnCast runs after the cast delay.</summary>
		public bool Cast()
		{
			if ( m_Caster.Deleted || m_Caster.Spell != null && m_Caster.Spell.IsCasting || !CheckCast() )
				return false;
			State = SpellState.Casting;
			m_Caster.Spell = this;
			OnBeginCast();
			Timer.DelayCall( GetCastDelay(), delegate
			{
				if ( State != SpellState.Casting )
					return;
				State = SpellState.Sequencing;
				OnCast();
			} );
			return true;
		}

		public virtual bool CheckSequence() { return State == SpellState.Sequencing && !m_Caster.Deleted; }
		public virtual bool CheckHSequence( Mobile target ) { return CheckSequence() && !target.Deleted; }

		public virtual void FinishSequence()
		{
			State = SpellState.None;
			if ( m_Caster.Spell == this )
				m_Caster.Spell = null;
		}

		/// <summary>The shard's silence on a mobile's spells: a spell effect, not in the stand-in yet.</summary>
		public static void Mute( Mobile m, int duration ) { }
		public static void Mute( Mobile m, int duration, double delay ) { }
	}

	public static class SpellHelper
	{
		public static void Turn( Mobile from, object to ) { }

		public static bool CheckReflect( int circle, ref Mobile caster, ref Mobile target ) { return false; }

		public static bool ValidIndirectTarget( Mobile from, Mobile to ) { return from != to && !to.Deleted; }

		/// <summary>Whether a house covers the spot.</summary>
		public static bool CheckMulti( Point3D p, Map map ) { return BaseHouse.FindHouseAt( p, map ) != null; }

		public static bool CheckCombat( Mobile m ) { return false; }

		public static void Damage( Spell spell, Mobile target, double damage, int phys, int fire, int cold, int pois, int nrgy, int chaos )
		{
			AOS.Damage( target, spell.Caster, (int)damage, false, phys, fire, cold, pois, nrgy, chaos, 0, false );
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

		public override void OnCast() { FinishSequence(); }
	}
}

namespace Server.Spells.Second
{
	public class CureSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Cure", null, SpellCircle.Second, 0, 0 );

		public CureSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { FinishSequence(); }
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

		/// <summary>The shard's travel rule at a spot: the stand-in bars no spot.</summary>
		public static bool CheckTravel( Spell spell, Point3D loc, Map map, Mobile caster, bool message ) { return true; }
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

		public override void OnCast() { FinishSequence(); }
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

		/// <summary>The shard's helpers: no curse spell lays a curse in the stand-in yet.</summary>
		public static bool IsCursed( Mobile m ) { return false; }
		public static void RemoveCurses( Mobile m ) { }
	}

	public class CleanseByFireSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Cleanse By Fire", null, SpellCircle.First, 0, 0 );

		public CleanseByFireSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { FinishSequence(); }
	}

	public class CloseWoundsSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Close Wounds", null, SpellCircle.First, 0, 0 );

		public CloseWoundsSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { FinishSequence(); }
	}

	public class NobleSacrificeSpell : Spell
	{
		private static SpellInfo m_Info = new SpellInfo( "Noble Sacrifice", null, SpellCircle.First, 0, 0 );

		public NobleSacrificeSpell( Mobile caster, Item scroll ) : base( caster, scroll, m_Info ) { }

		public override void OnCast() { FinishSequence(); }
	}
}

namespace Server.Spells.Bushido
{
	public abstract class SamuraiSpell : Spell
	{
		public SamuraiSpell( Mobile caster, Item scroll, SpellInfo info ) : base( caster, scroll, info ) { }
	}
}

namespace Server.Spells.Mysticism { }

namespace Server.Spells.SkillMasteries { }
