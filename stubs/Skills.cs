// Stand-in for the host game server's skills: each mobile holds a base value and cap per skill;
// skill mods add to (relative) or set (fixed) the value while they are on the mobile.
using System;
using System.Linq;
using System.Collections.Generic;

namespace Server
{
	public enum SkillName
	{
		Alchemy, Anatomy, AnimalLore, ItemID, ArmsLore, Parry, Begging, Blacksmith, Fletching, Peacemaking,
		Camping, Carpentry, Cartography, Cooking, DetectHidden, Discordance, EvalInt, Healing, Fishing, Forensics,
		Herding, Hiding, Provocation, Inscribe, Lockpicking, Magery, MagicResist, Tactics, Snooping, Musicianship,
		Poisoning, Archery, SpiritSpeak, Stealing, Tailoring, AnimalTaming, TasteID, Tinkering, Tracking, Veterinary,
		Swords, Macing, Fencing, Wrestling, Lumberjacking, Mining, Meditation, Stealth, RemoveTrap, Necromancy,
		Focus, Chivalry, Bushido, Ninjitsu, Spellweaving,
		/// <summary>The shard's own skill.</summary>
		Removal
	}

	public enum SkillLock { Up, Down, Locked }

	public class Skill
	{
		private readonly Skills m_Owner;
		private readonly SkillName m_Name;
		private double m_Base, m_Cap = 100.0;

		public Skill( Skills owner, SkillName name ) { m_Owner = owner; m_Name = name; }

		public SkillName SkillName { get { return m_Name; } }
		public int SkillID { get { return (int)m_Name; } }
		public string Name { get { return m_Name.ToString(); } }
		public Mobile Owner { get { return m_Owner.Owner; } }
		public SkillLock Lock { get; set; }

		public double Base { get { return m_Base; } set { m_Base = Math.Max( 0.0, Math.Round( value, 1 ) ); } }
		public double Cap { get { return m_Cap; } set { m_Cap = Math.Max( 0.0, value ); } }

		/// <summary>Base with the skill mods on the owner: relative mods add, a fixed mod sets.</summary>
		public double Value
		{
			get
			{
				double value = m_Base, bonus = 0.0;
				if ( Owner != null )
					foreach ( SkillMod mod in Owner.SkillMods )
						if ( mod.Skill == m_Name )
						{
							if ( mod.Relative )
								bonus += mod.Value;
							else
								value = mod.Value;
						}
				// This stub ignores ObeyCap and the skill's Cap, so mods can lift Value past Cap,
				// while the server's real Skill.Value keeps cap-obeying mods within Cap.
				return Math.Max( 0.0, value + bonus );
			}
		}

		public override string ToString() { return String.Format( "{0} {1:F1}/{2:F1}{3}", Name, Base, Cap, Value != Base ? String.Format( " (value {0:F1})", Value ) : "" ); }
	}

	public class Skills
	{
		private readonly Mobile m_Owner;
		private readonly Skill[] m_Skills;

		public Skills( Mobile owner )
		{
			m_Owner = owner;
			SkillName[] names = (SkillName[])Enum.GetValues( typeof( SkillName ) );
			m_Skills = new Skill[names.Length];
			for ( int i = 0; i < names.Length; ++i )
				m_Skills[i] = new Skill( this, names[i] );
			Cap = 7000;
		}

		public Mobile Owner { get { return m_Owner; } }
		public int Length { get { return m_Skills.Length; } }
		/// <summary>The total of all skills the owner may reach, in tenths.</summary>
		public int Cap { get; set; }
		public double Total { get { double t = 0; foreach ( Skill s in m_Skills ) t += s.Base; return t; } }

		public Skill this[SkillName name] { get { return m_Skills[(int)name]; } }
		public Skill this[int index] { get { return index >= 0 && index < m_Skills.Length ? m_Skills[index] : null; } }

		public Skill Chivalry { get { return this[SkillName.Chivalry]; } }

		/// <summary>A skill used from the client's skill list: the region may refuse it; no skill has an action here yet.</summary>
		public static bool UseSkill( Mobile from, SkillName name )
		{
			// Only the region check and the Stealing target are here, while the server's real
			// UseSkill runs the callback registered for the skill.
			if ( !from.Alive || ( from.Region != null && !from.Region.OnSkillUse( from, (int)name ) ) )
				return false;
			if ( name == SkillName.Stealing )
				from.Target = new StealTarget();
			return true;
		}

		public override string ToString() { return String.Join( ", ", Array.FindAll( m_Skills, s => s.Base != 0.0 || s.Value != 0.0 ).Select( s => s.ToString() ) ); }

		public void Serialize( GenericWriter writer )
		{
			writer.Write( Cap );
			writer.Write( m_Skills.Length );
			foreach ( Skill s in m_Skills )
			{
				writer.Write( s.Base );
				writer.Write( s.Cap );
				writer.Write( (int)s.Lock );
			}
		}

		public void Deserialize( GenericReader reader )
		{
			Cap = reader.ReadInt();
			int count = reader.ReadInt();
			for ( int i = 0; i < count; ++i )
			{
				double b = reader.ReadDouble(), c = reader.ReadDouble();
				SkillLock l = (SkillLock)reader.ReadInt();
				if ( i < m_Skills.Length )
				{
					m_Skills[i].Base = b;
					m_Skills[i].Cap = c;
					m_Skills[i].Lock = l;
				}
			}
		}
	}

	public abstract class SkillMod
	{
		private Mobile m_Owner;
		private SkillName m_Skill;
		private bool m_Relative;
		private double m_Value;

		protected SkillMod( SkillName skill, bool relative, double value ) { m_Skill = skill; m_Relative = relative; m_Value = value; ObeyCap = true; }

		public Mobile Owner { get { return m_Owner; } set { if ( m_Owner != value ) { if ( m_Owner != null ) m_Owner.RemoveSkillMod( this ); m_Owner = value; if ( value != null ) value.AddSkillMod( this ); } } }
		public SkillName Skill { get { return m_Skill; } set { m_Skill = value; } }
		public bool Relative { get { return m_Relative; } set { m_Relative = value; } }
		public bool Absolute { get { return !m_Relative; } set { m_Relative = !value; } }
		public double Value { get { return m_Value; } set { m_Value = value; } }
		public bool ObeyCap { get; set; }

		internal void SetOwner( Mobile m ) { m_Owner = m; }

		public void Remove() { if ( m_Owner != null ) m_Owner.RemoveSkillMod( this ); }
		public virtual bool CheckCondition() { return true; }
	}

	public class DefaultSkillMod : SkillMod
	{
		public DefaultSkillMod( SkillName skill, bool relative, double value ) : base( skill, relative, value ) { }
	}
}
