// Stand-in for the host game server's maps and tiles: no terrain (every spot is walkable, flat at
// Z 0, line of sight is clear); range queries find items and mobiles by distance on one map.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Server
{
	public interface IPooledEnumerable : IEnumerable
	{
		void Free();
	}

	public interface IPooledEnumerable<T> : IPooledEnumerable, IEnumerable<T> { }

	public class PooledEnumerable<T> : IPooledEnumerable<T>
	{
		private readonly List<T> m_List;
		/// <summary>
		/// The source is copied into a list at once, so the result is a snapshot, and Free does
		/// nothing here; on the real server, Free hands the enumerable back to a pool.
		/// </summary>
		public PooledEnumerable( IEnumerable<T> list ) { m_List = new List<T>( list ); }
		public void Free() { }
		public IEnumerator<T> GetEnumerator() { return m_List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }
	}

	public struct LandTile
	{
		private int m_ID, m_Z;
		public LandTile( int id, int z ) { m_ID = id; m_Z = z; }
		public int ID { get { return m_ID; } }
		public int Z { get { return m_Z; } }
	}

	public struct StaticTile
	{
		private int m_ID, m_Z;
		public StaticTile( int id, int z ) { m_ID = id; m_Z = z; }
		public int ID { get { return m_ID; } }
		public int Z { get { return m_Z; } }
	}

	/// <summary>The map's tiles: flat land at Z 0 and no statics.</summary>
	public class TileMatrix
	{
		public LandTile GetLandTile( int x, int y ) { return new LandTile( 0, 0 ); }
		public StaticTile[] GetStaticTiles( int x, int y ) { return new StaticTile[0]; }
	}

	public sealed class Map
	{
		public static readonly List<Map> AllMaps = new List<Map>();
		public static readonly Map Internal = new Map( "Internal", 0x7F ), Felucca = new Map( "Felucca", 0 ), Trammel = new Map( "Trammel", 1 ),
			Ilshenar = new Map( "Ilshenar", 2 ), Malas = new Map( "Malas", 3 ), Tokuno = new Map( "Tokuno", 4 ), TerMur = new Map( "TerMur", 5 );
		public static Map[] Maps { get { return AllMaps.ToArray(); } }

		public string Name;
		public readonly int MapID;
		public readonly TileMatrix Tiles = new TileMatrix();

		private Map( string name, int id ) { Name = name; MapID = id; AllMaps.Add( this ); }

		public int MapIndex { get { return MapID; } }
		public static Map Parse( string name ) { return AllMaps.Find( m => m.Name.Equals( name, StringComparison.OrdinalIgnoreCase ) ); }
		public override string ToString() { return Name; }

		private static bool InRange( IPoint3D a, IPoint3D b, int range ) { return Math.Abs( a.X - b.X ) <= range && Math.Abs( a.Y - b.Y ) <= range; }

		public IPooledEnumerable<Mobile> GetMobilesInRange( Point3D p ) { return GetMobilesInRange( p, 18 ); }
		public IPooledEnumerable<Mobile> GetMobilesInRange( Point3D p, int range )
		{
			return new PooledEnumerable<Mobile>( World.Mobiles.Values.Where( m => !m.Deleted && m.Map == this && InRange( m, p, range ) ) );
		}

		public IPooledEnumerable<Item> GetItemsInRange( Point3D p ) { return GetItemsInRange( p, 18 ); }
		public IPooledEnumerable<Item> GetItemsInRange( Point3D p, int range )
		{
			return new PooledEnumerable<Item>( World.Items.Values.Where( i => !i.Deleted && i.Parent == null && i.Map == this && InRange( i, p, range ) ) );
		}

		public IPooledEnumerable<IEntity> GetObjectsInRange( Point3D p ) { return GetObjectsInRange( p, 18 ); }
		public IPooledEnumerable<IEntity> GetObjectsInRange( Point3D p, int range )
		{
			return new PooledEnumerable<IEntity>( GetMobilesInRange( p, range ).Cast<IEntity>().Concat( GetItemsInRange( p, range ) ) );
		}

		public IPooledEnumerable<Network.NetState> GetClientsInRange( Point3D p ) { return GetClientsInRange( p, 18 ); }
		public IPooledEnumerable<Network.NetState> GetClientsInRange( Point3D p, int range )
		{
			return new PooledEnumerable<Network.NetState>( GetMobilesInRange( p, range ).Where( m => m.NetState != null ).Select( m => m.NetState ) );
		}

		public int GetAverageZ( int x, int y ) { return 0; }
		/// <summary>
		/// Height and both flags are ignored, so neither what is placed nor the mobiles standing
		/// there ever block a spot in this stub; the real server checks them against the tiles and
		/// the mobiles at that spot.
		/// </summary>
		public bool CanFit( int x, int y, int z, int height, bool checkBlocksFit, bool checkMobiles ) { return this != Internal; }
		public bool CanFit( Point3D p, int height, bool checkBlocksFit, bool checkMobiles ) { return CanFit( p.X, p.Y, p.Z, height, checkBlocksFit, checkMobiles ); }
		public bool CanFit( Point3D p, int height ) { return CanFit( p.X, p.Y, p.Z, height, false, true ); }
		public bool CanSpawnMobile( int x, int y, int z ) { return this != Internal; }
		public bool CanSpawnMobile( Point3D p ) { return CanSpawnMobile( p.X, p.Y, p.Z ); }
		public bool CanSpawnMobile( Point2D p, int z ) { return CanSpawnMobile( p.X, p.Y, z ); }
		public bool LineOfSight( IPoint3D from, IPoint3D to ) { return true; }
		public bool LineOfSight( Mobile from, IPoint3D to ) { return true; }

		private Region m_DefaultRegion;
		/// <summary>The region of every spot that no registered region holds.</summary>
		public Region DefaultRegion { get { return m_DefaultRegion ?? ( m_DefaultRegion = new Region( null, this, null, new Rectangle3D[0] ) ); } }

		public Region GetRegion( IPoint3D p ) { return Region.Find( p, this ) ?? DefaultRegion; }
	}
}
