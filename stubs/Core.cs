// Stand-in for the host game server: its core (Core, Expansion, AccessLevel, Serial, points,
// rectangles, entities, Utility, property lists), not the real server. See README.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Server
{
	public enum Expansion { None, T2A, UOR, UOTD, LBR, AOS, SE, ML }

	public enum AccessLevel { Player, Counselor, Decorator, GameMaster, Seer, Administrator, Developer, Owner }

	public enum VisibleDamageType { None, Related, Everyone }

	public static class Core
	{
		public static Expansion Expansion;
		public static bool AOS { get { return Expansion >= Expansion.AOS; } }
		public static bool SE { get { return Expansion >= Expansion.SE; } }
		public static bool ML { get { return Expansion >= Expansion.ML; } }
		/// <summary>The shard's switch for a test-center shard; off on this one.</summary>
		public static bool Testcenter;
		public static string[] Args = new string[0];
		public static string Arguments { get { return string.Join( " ", Args ); } }
		public static string ExePath { get { return Environment.ProcessPath; } }
		public static Process Process { get { return Process.GetCurrentProcess(); } }
	}

	/// <summary>The host's damage by kinds: each share is lowered by the target's resistance of
	/// the kind (unless armour is ignored; direct damage never is), then dealt as one amount.</summary>
	public static class AOS
	{
		public static bool StatInfluences = true;
		public static void DisableStatInfluences() { StatInfluences = false; }

		public static int Damage( Mobile m, Mobile from, int damage, int phys, int fire, int cold, int pois, int nrgy )
		{
			return Damage( m, from, damage, false, phys, fire, cold, pois, nrgy, 0, 0, false );
		}

		public static int Damage( Mobile m, Mobile from, int damage, bool ignoreArmor, int phys, int fire, int cold, int pois, int nrgy )
		{
			return Damage( m, from, damage, ignoreArmor, phys, fire, cold, pois, nrgy, 0, 0, false );
		}

		public static int Damage( Mobile m, Mobile from, int damage, int phys, int fire, int cold, int pois, int nrgy, int chaos )
		{
			return Damage( m, from, damage, false, phys, fire, cold, pois, nrgy, chaos, 0, false );
		}

		public static int Damage( Mobile m, Mobile from, int damage, bool ignoreArmor, int phys, int fire, int cold, int pois, int nrgy, int chaos, int direct, bool keepAlive )
		{
			if ( m == null || m.Deleted || !m.Alive || damage <= 0 )
				return 0;
			double total = damage * direct / 100.0;
			if ( chaos > 0 )
			{
				ResistanceType kind = (ResistanceType)Utility.Random( 5 );
				total += Share( m, damage, chaos, kind, ignoreArmor );
			}
			total += Share( m, damage, phys, ResistanceType.Physical, ignoreArmor ) + Share( m, damage, fire, ResistanceType.Fire, ignoreArmor )
				+ Share( m, damage, cold, ResistanceType.Cold, ignoreArmor ) + Share( m, damage, pois, ResistanceType.Poison, ignoreArmor )
				+ Share( m, damage, nrgy, ResistanceType.Energy, ignoreArmor );
			int amount = Math.Max( 1, (int)total );
			if ( keepAlive && amount >= m.Hits )
				amount = Math.Max( 0, m.Hits - 1 );
			m.Damage( amount, from );
			return amount;
		}

		private static double Share( Mobile m, int damage, int percent, ResistanceType kind, bool ignoreArmor )
		{
			double share = damage * percent / 100.0;
			return ignoreArmor ? share : share * ( 100 - Math.Min( 100, m.GetResistance( kind ) ) ) / 100.0;
		}
	}

	public class ObjectPropertyList
	{
		public static bool Enabled;
		/// <summary>
		/// In this stub Lines keeps each added line as text, and a cliloc number as '#' and its
		/// digits, unlike the host server, whose list builds a packet of cliloc entries for the
		/// client and keeps no readable lines.
		/// </summary>
		public readonly List<string> Lines = new List<string>();

		public void Add( string text ) { Lines.Add( text ); }
		public void Add( string format, params object[] args ) { Lines.Add( String.Format( format, args ) ); }
		public void Add( int number ) { Lines.Add( "#" + number ); }
		public void Add( int number, string arguments ) { Lines.Add( "#" + number + " " + arguments ); }
		public void Add( int number, string format, params object[] args ) { Lines.Add( "#" + number + " " + String.Format( format, args ) ); }
	}

	public static class TileMatrixPatch { public static bool Enabled = true; }

	public struct Serial : IComparable<Serial>
	{
		private static int m_LastMobile = 0, m_LastItem = 0x40000000;
		public static readonly Serial Zero = new Serial( 0 ), MinusOne = new Serial( -1 );
		public readonly int Value;
		public Serial( int value ) { Value = value; }
		/// <summary>A loaded serial: new ones are given after the highest loaded, never a deleted one's.</summary>
		public static void Loaded( Serial s ) { if ( s.IsItem ) m_LastItem = Math.Max( m_LastItem, s.Value ); else m_LastMobile = Math.Max( m_LastMobile, s.Value ); }
		public static Serial NewMobile { get { while ( World.FindMobile( new Serial( ++m_LastMobile ) ) != null ) { } return new Serial( m_LastMobile ); } }
		public static Serial NewItem { get { while ( World.FindItem( new Serial( ++m_LastItem ) ) != null ) { } return new Serial( m_LastItem ); } }
		public bool IsItem { get { return Value >= 0x40000000; } }
		public bool IsMobile { get { return Value > 0 && Value < 0x40000000; } }
		public bool IsValid { get { return Value > 0; } }
		public int CompareTo( Serial other ) { return Value.CompareTo( other.Value ); }
		public override string ToString() { return String.Format( "0x{0:X8}", Value ); }
		public static implicit operator int( Serial s ) { return s.Value; }
		/// <summary>
		/// In this stub turning an int into a Serial takes a cast, unlike the host server, which
		/// converts both ways implicitly.
		/// </summary>
		public static explicit operator Serial( int value ) { return new Serial( value ); }
	}

	public interface IPoint2D { int X { get; } int Y { get; } }

	public interface IPoint3D : IPoint2D { int Z { get; } }

	public interface IEntity : IPoint3D { Serial Serial { get; } Map Map { get; } Point3D Location { get; } bool Deleted { get; } void Delete(); }

	/// <summary>A bare spot in the world with a serial, as effects between two places use it.</summary>
	public class Entity : IEntity
	{
		private Serial m_Serial;
		private Point3D m_Location;
		private Map m_Map;
		private bool m_Deleted;

		public Entity( Serial serial, Point3D location, Map map ) { m_Serial = serial; m_Location = location; m_Map = map; }

		public Serial Serial { get { return m_Serial; } }
		public Point3D Location { get { return m_Location; } }
		public Map Map { get { return m_Map; } }
		public int X { get { return m_Location.X; } }
		public int Y { get { return m_Location.Y; } }
		public int Z { get { return m_Location.Z; } }
		public bool Deleted { get { return m_Deleted; } }
		public void Delete() { m_Deleted = true; }
	}

	public struct Point2D : IPoint2D
	{
		public static readonly Point2D Zero = new Point2D( 0, 0 );
		private int m_X, m_Y;
		public Point2D( int x, int y ) { m_X = x; m_Y = y; }
		public Point2D( IPoint2D p ) : this( p.X, p.Y ) { }
		public int X { get { return m_X; } set { m_X = value; } }
		public int Y { get { return m_Y; } set { m_Y = value; } }
		public override bool Equals( object o ) { return o is IPoint2D && ( (IPoint2D)o ).X == m_X && ( (IPoint2D)o ).Y == m_Y; }
		public override int GetHashCode() { return m_X ^ ( m_Y << 16 ); }
		public static bool operator ==( Point2D a, Point2D b ) { return a.m_X == b.m_X && a.m_Y == b.m_Y; }
		public static bool operator !=( Point2D a, Point2D b ) { return !( a == b ); }
		public override string ToString() { return String.Format( "({0}, {1})", m_X, m_Y ); }
	}

	public struct Point3D : IPoint3D
	{
		public static readonly Point3D Zero = new Point3D( 0, 0, 0 );
		private int m_X, m_Y, m_Z;
		public Point3D( int x, int y, int z ) { m_X = x; m_Y = y; m_Z = z; }
		public Point3D( IPoint3D p ) : this( p.X, p.Y, p.Z ) { }
		public Point3D( IPoint2D p, int z ) : this( p.X, p.Y, z ) { }
		public int X { get { return m_X; } set { m_X = value; } }
		public int Y { get { return m_Y; } set { m_Y = value; } }
		public int Z { get { return m_Z; } set { m_Z = value; } }
		public override bool Equals( object o ) { return o is IPoint3D && ( (IPoint3D)o ).X == m_X && ( (IPoint3D)o ).Y == m_Y && ( (IPoint3D)o ).Z == m_Z; }
		public override int GetHashCode() { return m_X ^ ( m_Y << 12 ) ^ ( m_Z << 24 ); }
		public static bool operator ==( Point3D a, Point3D b ) { return a.m_X == b.m_X && a.m_Y == b.m_Y && a.m_Z == b.m_Z; }
		public static bool operator !=( Point3D a, Point3D b ) { return !( a == b ); }
		public override string ToString() { return String.Format( "({0}, {1}, {2})", m_X, m_Y, m_Z ); }
		public static Point3D Parse( string value )
		{
			string[] p = value.Trim( '(', ')', ' ' ).Split( ',' );
			return new Point3D( int.Parse( p[0] ), int.Parse( p[1] ), int.Parse( p[2] ) );
		}
	}

	/// <summary>A rectangle from Start (inclusive) to End (exclusive).</summary>
	public struct Rectangle2D
	{
		private Point2D m_Start, m_End;

		public Rectangle2D( int x, int y, int width, int height ) { m_Start = new Point2D( x, y ); m_End = new Point2D( x + width, y + height ); }
		public Rectangle2D( Point2D start, Point2D end ) { m_Start = start; m_End = end; }
		public Rectangle2D( IPoint2D start, IPoint2D end ) : this( new Point2D( start ), new Point2D( end ) ) { }

		public Point2D Start { get { return m_Start; } set { m_Start = value; } }
		public Point2D End { get { return m_End; } set { m_End = value; } }
		public int X { get { return m_Start.X; } }
		public int Y { get { return m_Start.Y; } }
		public int Width { get { return m_End.X - m_Start.X; } }
		public int Height { get { return m_End.Y - m_Start.Y; } }
		public bool Contains( IPoint2D p ) { return p.X >= m_Start.X && p.Y >= m_Start.Y && p.X < m_End.X && p.Y < m_End.Y; }
		public override string ToString() { return String.Format( "({0}, {1})+({2}, {3})", X, Y, Width, Height ); }
	}

	/// <summary>A box from Start (inclusive) to End (exclusive).</summary>
	public struct Rectangle3D
	{
		private Point3D m_Start, m_End;

		public Rectangle3D( Point3D start, Point3D end ) { m_Start = start; m_End = end; }
		public Rectangle3D( int x, int y, int z, int width, int height, int depth ) { m_Start = new Point3D( x, y, z ); m_End = new Point3D( x + width, y + height, z + depth ); }

		public Point3D Start { get { return m_Start; } set { m_Start = value; } }
		public Point3D End { get { return m_End; } set { m_End = value; } }
		public int Width { get { return m_End.X - m_Start.X; } }
		public int Height { get { return m_End.Y - m_Start.Y; } }
		public int Depth { get { return m_End.Z - m_Start.Z; } }
		public int MiddleX { get { return ( m_Start.X + m_End.X ) / 2; } }
		public int MiddleY { get { return ( m_Start.Y + m_End.Y ) / 2; } }
		public bool Contains( IPoint3D p ) { return p.X >= m_Start.X && p.Y >= m_Start.Y && p.Z >= m_Start.Z && p.X < m_End.X && p.Y < m_End.Y && p.Z < m_End.Z; }
		public bool Contains( IPoint2D p ) { return p.X >= m_Start.X && p.Y >= m_Start.Y && p.X < m_End.X && p.Y < m_End.Y; }
		public override string ToString() { return String.Format( "[{0} - {1}]", m_Start, m_End ); }
	}

	public static class Utility
	{
		private static readonly Random m_Random = new Random();
		private static readonly int[] m_HairIDs = { 0x203B, 0x203C, 0x203D, 0x2044, 0x2045, 0x204A, 0x204B };
		private static readonly int[] m_BeardIDs = { 0x2046, 0x2047, 0x2048, 0x2049 };

		public static int Random( int count ) { return count <= 0 ? 0 : m_Random.Next( count ); }
		public static int Random( int from, int count ) { return from + Random( count ); }
		public static double RandomDouble() { return m_Random.NextDouble(); }
		public static bool RandomBool() { return m_Random.Next( 2 ) == 0; }
		public static int RandomMinMax( int min, int max ) { return min > max ? max + Random( min - max + 1 ) : min + Random( max - min + 1 ); }
		public static double RandomMinMax( double min, double max ) { return min + RandomDouble() * ( max - min ); }
		public static int RandomList( params int[] list ) { return list[Random( list.Length )]; }
		public static T RandomList<T>( params T[] list ) { return list[Random( list.Length )]; }

		public static int RandomNeutralHue() { return Random( 1801, 108 ); }
		public static int RandomDyedHue() { return Random( 1301, 354 ); }
		public static int RandomSkinHue() { return Random( 1002, 57 ) | 0x8000; }
		public static int RandomHairHue() { return Random( 1102, 48 ); }
		public static int RandomBlueHue() { return Random( 1301, 54 ); }
		public static int RandomGreenHue() { return Random( 1401, 54 ); }
		public static int RandomYellowHue() { return Random( 1701, 54 ); }
		public static int RandomRedHue() { return Random( 1601, 54 ); }
		public static int RandomBirdHue() { return Random( 2101, 30 ); }

		public static bool InRange( Point3D p1, Point3D p2, int range ) { return Math.Abs( p1.X - p2.X ) <= range && Math.Abs( p1.Y - p2.Y ) <= range; }

		public static void AssignRandomHair( Mobile m ) { AssignRandomHair( m, RandomHairHue() ); }
		public static void AssignRandomHair( Mobile m, int hue ) { m.HairItemID = RandomList( m_HairIDs ); m.HairHue = hue; }
		public static void AssignRandomFacialHair( Mobile m ) { AssignRandomFacialHair( m, RandomHairHue() ); }
		public static void AssignRandomFacialHair( Mobile m, int hue )
		{
			if ( m.Female )
				return;
			m.FacialHairItemID = RandomList( m_BeardIDs );
			m.FacialHairHue = hue;
		}
	}
}
