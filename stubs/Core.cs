// Stand-in for the host game server: its core (Core, Expansion, AccessLevel, Serial, points,
// regions, maps, Utility), not the real server. See README.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Server
{
	public enum Expansion { None, T2A, UOR, UOTD, LBR, AOS, SE, ML }

	public enum AccessLevel { Player, Counselor, GameMaster, Seer, Administrator, Developer, Owner }

	public enum VisibleDamageType { None, Related, Everyone }

	public static class Core
	{
		public static Expansion Expansion;
		public static bool AOS { get { return Expansion >= Expansion.AOS; } }
		public static string[] Args = new string[0];
		public static string Arguments { get { return string.Join( " ", Args ); } }
		public static string ExePath { get { return Environment.ProcessPath; } }
		public static Process Process { get { return Process.GetCurrentProcess(); } }
	}

	public static class AOS
	{
		public static bool StatInfluences = true;
		public static void DisableStatInfluences() { StatInfluences = false; }
	}

	public static class ObjectPropertyList { public static bool Enabled; }
	public static class TileMatrixPatch { public static bool Enabled = true; }

	public struct Serial
	{
		private static int m_LastMobile = 0, m_LastItem = 0x40000000;
		public readonly int Value;
		public Serial( int value ) { Value = value; }
		public static Serial NewMobile { get { while ( World.FindMobile( new Serial( ++m_LastMobile ) ) != null ) { } return new Serial( m_LastMobile ); } }
		public static Serial NewItem { get { while ( World.FindItem( new Serial( ++m_LastItem ) ) != null ) { } return new Serial( m_LastItem ); } }
		public bool IsItem { get { return Value >= 0x40000000; } }
		public override string ToString() { return String.Format( "0x{0:X8}", Value ); }
		public static implicit operator int( Serial s ) { return s.Value; }
	}

	public interface IPoint3D { int X { get; } int Y { get; } int Z { get; } }

	public interface IEntity : IPoint3D { Serial Serial { get; } Map Map { get; } Point3D Location { get; } bool Deleted { get; } void Delete(); }

	public struct Point3D : IPoint3D
	{
		private int m_X, m_Y, m_Z;
		public Point3D( int x, int y, int z ) { m_X = x; m_Y = y; m_Z = z; }
		public int X { get { return m_X; } }
		public int Y { get { return m_Y; } }
		public int Z { get { return m_Z; } }
		public override string ToString() { return String.Format( "({0}, {1}, {2})", m_X, m_Y, m_Z ); }
	}

	public struct Rectangle2D
	{
		public int X, Y, Width, Height;
		public Rectangle2D( int x, int y, int width, int height ) { X = x; Y = y; Width = width; Height = height; }
		public bool Contains( IPoint3D p ) { return p.X >= X && p.Y >= Y && p.X < X + Width && p.Y < Y + Height; }
	}

	/// <summary>A named area of a map, made of rectangles; a region may sit inside a parent.</summary>
	public class Region
	{
		public static readonly List<Region> Regions = new List<Region>();
		public string Name;
		public Map Map;
		public Region Parent;
		public Rectangle2D[] Area;
		/// <summary>The shard's switch: whether artifacts may drop here.</summary>
		public bool CanSpawnArtifacts = true;

		public Region( string name, Map map, Region parent, params Rectangle2D[] area ) { Name = name; Map = map; Parent = parent; Area = area; }

		public void Register() { Regions.Add( this ); }
		public void Unregister() { Regions.Remove( this ); }

		public bool Contains( IPoint3D p ) { return Array.Exists( Area, r => r.Contains( p ) ); }

		public bool IsPartOf( string name )
		{
			for ( Region r = this; r != null; r = r.Parent )
				if ( r.Name == name )
					return true;
			return false;
		}

		/// <summary>The innermost registered region at the spot; null outside every region.</summary>
		public static Region Find( IPoint3D p, Map map )
		{
			Region found = null;
			foreach ( Region r in Regions )
				if ( r.Map == map && r.Contains( p ) && ( found == null || r.Parent == found ) )
					found = r;
			return found;
		}
	}

	public static class Utility
	{
		private static readonly Random m_Random = new Random();
		public static int Random( int count ) { return count <= 0 ? 0 : m_Random.Next( count ); }
		public static double RandomDouble() { return m_Random.NextDouble(); }
	}

	public class Map
	{
		public static readonly List<Map> AllMaps = new List<Map>();
		public static readonly Map Internal = new Map( "Internal" ), Felucca = new Map( "Felucca" ), Trammel = new Map( "Trammel" );
		public string Name;
		private Map( string name ) { Name = name; AllMaps.Add( this ); }
		public static Map Parse( string name ) { return AllMaps.Find( m => m.Name.Equals( name, StringComparison.OrdinalIgnoreCase ) ); }
		public override string ToString() { return Name; }
	}
}
