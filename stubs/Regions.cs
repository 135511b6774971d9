// Stand-in for the host game server's regions: named areas of a map, registered to be found at a
// spot; the rule hooks (harm, spells, skills, travel, death, ...) allow everything by default. Also
// the region add-on's CustomRegion with its RegionControl item, and the client's skill use ([useskill).
using System;
using System.Collections.Generic;
using System.Linq;
using Server.EventSystem;
using Server.Spells;

namespace Server
{
	public class Region
	{
		public static readonly List<Region> Regions = new List<Region>();
		public const int DefaultPriority = 50;

		public string Name;
		public Map Map;
		public Region Parent;
		public int Priority;
		public Rectangle3D[] Area;
		public bool Registered { get { return Regions.Contains( this ); } }

		public Region( string name, Map map, Region parent, params Rectangle2D[] area ) : this( name, map, parent, DefaultPriority, To3D( area ) ) { }
		public Region( string name, Map map, Region parent, params Rectangle3D[] area ) : this( name, map, parent, DefaultPriority, area ) { }
		public Region( string name, Map map, int priority, params Rectangle2D[] area ) : this( name, map, null, priority, To3D( area ) ) { }
		public Region( string name, Map map, int priority, params Rectangle3D[] area ) : this( name, map, null, priority, area ) { }

		public Region( string name, Map map, Region parent, int priority, Rectangle3D[] area )
		{
			Name = name;
			Map = map;
			Parent = parent;
			Priority = parent != null ? Math.Max( priority, parent.Priority ) : priority;
			Area = area ?? new Rectangle3D[0];
		}

		public static Rectangle3D[] To3D( Rectangle2D[] area )
		{
			if ( area == null )
				return new Rectangle3D[0];
			return area.Select( r => new Rectangle3D( new Point3D( r.Start.X, r.Start.Y, -128 ), new Point3D( r.End.X, r.End.Y, 128 ) ) ).ToArray();
		}

		public void Register() { if ( !Regions.Contains( this ) ) Regions.Add( this ); }
		public void Unregister() { Regions.Remove( this ); }

		public bool Contains( IPoint3D p ) { return Array.Exists( Area, r => r.Contains( p ) ); }
		public bool Contains( Point3D p ) { return Contains( (IPoint3D)p ); }

		public bool IsPartOf( string name )
		{
			for ( Region r = this; r != null; r = r.Parent )
				if ( r.Name == name )
					return true;
			return false;
		}

		public bool IsPartOf( Region region )
		{
			for ( Region r = this; r != null; r = r.Parent )
				if ( r == region )
					return true;
			return false;
		}

		public bool IsPartOf( Type type )
		{
			for ( Region r = this; r != null; r = r.Parent )
				if ( type.IsInstanceOfType( r ) )
					return true;
			return false;
		}

		public T GetRegion<T>() where T : Region
		{
			for ( Region r = this; r != null; r = r.Parent )
				if ( r is T )
					return (T)r;
			return null;
		}

		public List<Mobile> GetMobiles() { return World.Mobiles.Values.Where( m => !m.Deleted && m.Map == Map && Contains( m ) ).ToList(); }
		public List<Mobile> GetPlayers() { return GetMobiles().Where( m => m.Player ).ToList(); }
		public int GetPlayerCount() { return GetPlayers().Count; }

		/// <summary>The innermost registered region at the spot; null outside every region.</summary>
		public static Region Find( IPoint3D p, Map map )
		{
			// Outside every region this gives null, while the game's Region.Find gives the map's
			// default region, so callers here must check for null.
			Region found = null;
			foreach ( Region r in Regions )
				if ( r.Map == map && r.Contains( p ) && ( found == null || r.Parent == found || ( r.Priority > found.Priority && !found.IsPartOf( r ) ) ) )
					found = r;
			return found;
		}

		/// <summary>The shard's switch: whether artifacts may drop here.</summary>
		public virtual bool CanSpawnArtifacts() { return Parent == null || Parent.CanSpawnArtifacts(); }

		public virtual bool AllowHousing( Mobile from, Point3D p ) { return Parent == null || Parent.AllowHousing( from, p ); }
		/// <summary>
		/// At the root this allows harm outright, while the game's base region then asks
		/// Mobile.AllowHarmfulHandler; AllowBeneficial likewise.
		/// </summary>
		public virtual bool AllowHarmful( Mobile from, Mobile target ) { return Parent == null || Parent.AllowHarmful( from, target ); }
		public virtual bool AllowBeneficial( Mobile from, Mobile target ) { return Parent == null || Parent.AllowBeneficial( from, target ); }
		public virtual bool AllowSpawn() { return Parent == null || Parent.AllowSpawn(); }
		public virtual bool AllowTravel() { return Parent == null || Parent.AllowTravel(); }
		public virtual bool OnSkillUse( Mobile m, int skill ) { return Parent == null || Parent.OnSkillUse( m, skill ); }
		public virtual bool OnBeginSpellCast( Mobile m, ISpell s ) { return Parent == null || Parent.OnBeginSpellCast( m, s ); }
		public virtual bool OnMount( Mobile m ) { return Parent == null || Parent.OnMount( m ); }
		public virtual bool OnResurrect( Mobile m ) { return Parent == null || Parent.OnResurrect( m ); }
		public virtual bool OnBeforeDeath( Mobile m ) { return Parent == null || Parent.OnBeforeDeath( m ); }
		public virtual void OnDeath( Mobile m ) { if ( Parent != null ) Parent.OnDeath( m ); }
		public virtual bool OnDamage( Mobile m, ref int damage ) { return Parent == null || Parent.OnDamage( m, ref damage ); }
		public virtual bool OnHeal( Mobile m, ref int heal ) { return Parent == null || Parent.OnHeal( m, ref heal ); }
		public virtual bool OnDoubleClick( Mobile m, object o ) { return Parent == null || Parent.OnDoubleClick( m, o ); }
		public virtual bool OnTarget( Mobile m, Targeting.Target t, object o ) { return Parent == null || Parent.OnTarget( m, t, o ); }
		public virtual bool OnMoveInto( Mobile m, Direction d, Point3D newLocation, Point3D oldLocation ) { return Parent == null || Parent.OnMoveInto( m, d, newLocation, oldLocation ); }
		public virtual void OnEnter( Mobile m ) { }
		public virtual void OnExit( Mobile m ) { }
		public virtual void OnSpeech( SpeechEventArgs args ) { }
		/// <summary>
		/// Staff also get five minutes here, while the game's base region gives staff its separate
		/// staff delay, zero by default.
		/// </summary>
		public virtual TimeSpan GetLogoutDelay( Mobile m ) { return Parent != null ? Parent.GetLogoutDelay( m ) : TimeSpan.FromMinutes( 5.0 ); }

		public override string ToString() { return Name ?? GetType().Name; }
	}
}

namespace Server.Regions
{
	public class BaseRegion : Region
	{
		public BaseRegion( string name, Map map, int priority, params Rectangle2D[] area ) : base( name, map, priority, area ) { }
		public BaseRegion( string name, Map map, int priority, params Rectangle3D[] area ) : base( name, map, priority, area ) { }
		public BaseRegion( string name, Map map, Region parent, params Rectangle2D[] area ) : base( name, map, parent, area ) { }
		public BaseRegion( string name, Map map, Region parent, params Rectangle3D[] area ) : base( name, map, parent, area ) { }
	}

	/// <summary>
	/// Disabled is only a flag here and no rule hook is overridden, so no guards are called, unlike
	/// the game's guarded region.
	/// </summary>
	public class GuardedRegion : BaseRegion
	{
		public bool Disabled;
		public GuardedRegion( string name, Map map, int priority, params Rectangle2D[] area ) : base( name, map, priority, area ) { }
		public GuardedRegion( string name, Map map, int priority, params Rectangle3D[] area ) : base( name, map, priority, area ) { }
		public bool IsDisabled() { return Disabled; }
	}

	public class DungeonRegion : BaseRegion
	{
		public DungeonRegion( string name, Map map, int priority, params Rectangle2D[] area ) : base( name, map, priority, area ) { }
		public DungeonRegion( string name, Map map, int priority, params Rectangle3D[] area ) : base( name, map, priority, area ) { }
	}

	/// <summary>A region add-on's region: an area staff draw with a RegionControl; while an event controller
	/// is set on it, its rules are that controller's.</summary>
	public class CustomRegion : GuardedRegion
	{
		public BaseEventController CurEventControlStone;
		public CustomRegion( string name, Map map, int priority, params Rectangle2D[] area ) : base( name, map, priority, area ) { }
		public CustomRegion( string name, Map map, int priority, params Rectangle3D[] area ) : base( name, map, priority, area ) { }

		public override bool OnDamage( Mobile m, ref int damage ) { return CurEventControlStone != null ? CurEventControlStone.RegionOnDamage( m, ref damage ) : base.OnDamage( m, ref damage ); }
		public override bool OnResurrect( Mobile m ) { return CurEventControlStone != null ? CurEventControlStone.RegionOnResurrect( m ) : base.OnResurrect( m ); }
		public override bool OnBeforeDeath( Mobile m ) { return CurEventControlStone != null ? CurEventControlStone.RegionOnBeforeDeath( m ) : base.OnBeforeDeath( m ); }
		public override bool AllowBeneficial( Mobile from, Mobile target ) { return CurEventControlStone != null ? CurEventControlStone.RegionAllowBeneficial( from, target ) : base.AllowBeneficial( from, target ); }
		public override bool AllowHarmful( Mobile from, Mobile target ) { return CurEventControlStone != null ? CurEventControlStone.RegionAllowHarmful( from, target ) : base.AllowHarmful( from, target ); }
		public override bool OnDoubleClick( Mobile m, object o ) { return CurEventControlStone != null ? CurEventControlStone.RegionOnDoubleClick( m, o ) : base.OnDoubleClick( m, o ); }
		public override bool OnSkillUse( Mobile m, int skill ) { return CurEventControlStone != null ? CurEventControlStone.RegionOnSkillUse( m, skill ) : base.OnSkillUse( m, skill ); }
		public override bool OnBeginSpellCast( Mobile m, ISpell s ) { return CurEventControlStone != null ? CurEventControlStone.RegionOnBeginSpellCast( m, s ) : base.OnBeginSpellCast( m, s ); }
	}

	/// <summary>The console's stand-in for the client's skill button: [useskill NAME.</summary>
	public static class UseSkillCommand
	{
		public static void Initialize()
		{
			Server.Commands.CommandSystem.Register( "useskill", AccessLevel.Player, e =>
			{
				SkillName name;
				if ( !Enum.TryParse( e.GetString( 0 ), true, out name ) )
					e.Mobile.SendMessage( "No skill with that name." );
				else
					Skills.UseSkill( e.Mobile, name );
			} );
		}
	}

	/// <summary>The region add-on's control item: its area, name, priority and event controller make and
	/// register a CustomRegion on the item's map while the area is not empty.</summary>
	public class RegionControl : Item
	{
		private Rectangle3D m_Area;
		private string m_RegionName = "Custom Region";
		private int m_RegionPriority = Server.Region.DefaultPriority;
		private BaseEventController m_Stone;
		private CustomRegion m_Region;

		[CommandProperty( AccessLevel.GameMaster )]
		public Rectangle3D Area { get { return m_Area; } set { m_Area = value; UpdateRegion(); } }
		[CommandProperty( AccessLevel.GameMaster )]
		public string RegionName { get { return m_RegionName; } set { m_RegionName = value; UpdateRegion(); } }
		[CommandProperty( AccessLevel.GameMaster )]
		public int RegionPriority { get { return m_RegionPriority; } set { m_RegionPriority = value; UpdateRegion(); } }
		[CommandProperty( AccessLevel.GameMaster )]
		public BaseEventController CurEventControlStone { get { return m_Stone; } set { m_Stone = value; UpdateRegion(); } }
		public CustomRegion Region { get { return m_Region; } }

		[Constructable]
		public RegionControl() : base( 0x1F13 )
		{
			Name = "Region Controller";
			Movable = false;
			Visible = false;
		}

		public RegionControl( Serial serial ) : base( serial ) { }

		public void UpdateRegion()
		{
			if ( m_Region != null )
				m_Region.Unregister();
			m_Region = null;
			if ( !Deleted && Map != null && Map != Map.Internal && m_Area.Width > 0 && m_Area.Height > 0 )
			{
				m_Region = new CustomRegion( m_RegionName, Map, m_RegionPriority, m_Area );
				m_Region.CurEventControlStone = m_Stone;
				m_Region.Register();
			}
			if ( !Deleted )
				Modify();
		}

		public override void OnLocationChange( Point3D oldLocation ) { UpdateRegion(); }
		public override void OnAfterLoad() { UpdateRegion(); }

		public override void Delete()
		{
			base.Delete();
			UpdateRegion();
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 );
			writer.Write( m_Area );
			writer.Write( m_RegionName );
			writer.Write( m_RegionPriority );
			writer.Write( m_Stone );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			m_Area = reader.ReadRect3D();
			m_RegionName = reader.ReadString();
			m_RegionPriority = reader.ReadInt();
			m_Stone = reader.ReadItem() as BaseEventController;
		}
	}
}
