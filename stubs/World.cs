// Stand-in for the host game server's world: every item and mobile by serial, broadcasts, and the
// world save (Saves/world.bin) with the accounts, loaded again at the next start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Server.Accounting;
using Server.Network;

namespace Server
{
	public static class World
	{
		public static string SavePath = Path.Combine( "Saves", "world.bin" );
		public static readonly Dictionary<int, Item> Items = new Dictionary<int, Item>();
		public static readonly Dictionary<int, Mobile> Mobiles = new Dictionary<int, Mobile>();
		/// <summary>Items changed through Item.Modify since the last save.</summary>
		public static readonly HashSet<Item> Modified = new HashSet<Item>();

		public static void AddItem( Item item ) { Items[item.Serial.Value] = item; }
		public static void AddMobile( Mobile m ) { Mobiles[m.Serial.Value] = m; }
		public static void RemoveItem( Item item ) { Items.Remove( item.Serial.Value ); Modified.Remove( item ); }
		public static void RemoveMobile( Mobile m ) { Mobiles.Remove( m.Serial.Value ); }

		public static Item FindItem( Serial s ) { Item item; Items.TryGetValue( s.Value, out item ); return item; }
		public static Mobile FindMobile( Serial s ) { Mobile m; Mobiles.TryGetValue( s.Value, out m ); return m; }
		public static IEntity FindEntity( Serial s ) { return s.IsItem ? (IEntity)FindItem( s ) : FindMobile( s ); }

		/// <summary>
		/// The ascii flag is ignored in this stub and each player gets the text through
		/// SendMessage, unlike RunUO, whose Broadcast picks an ASCII or a Unicode message packet by
		/// that flag.
		/// </summary>
		public static void Broadcast( int hue, bool ascii, string text )
		{
			foreach ( NetState ns in NetState.Instances.ToArray() )
				ns.Mobile.SendMessage( hue, text );
		}

		/// <summary>
		/// This stub writes accounts, types and entity data into one file, unlike RunUO, which
		/// writes items and mobiles to separate index, type and data files.
		/// </summary>
		public static void Save()
		{
			Directory.CreateDirectory( Path.GetDirectoryName( SavePath ) );
			List<IEntity> all = new List<IEntity>( Items.Values );
			all.AddRange( Mobiles.Values );
			using ( FileStream fs = File.Create( SavePath ) )
			{
				GenericWriter w = new GenericWriter( fs );
				w.Write( Accounts.All.Count );
				foreach ( Account a in Accounts.All.Values )
					a.Serialize( w );
				w.Write( all.Count );
				foreach ( IEntity e in all )
				{
					w.Write( e.Serial.Value );
					w.Write( e.GetType().FullName );
				}
				foreach ( IEntity e in all )
				{
					MemoryStream ms = new MemoryStream();
					GenericWriter ew = new GenericWriter( ms );
					if ( e is Item ) ( (Item)e ).Serialize( ew ); else ( (Mobile)e ).Serialize( ew );
					ew.Flush();
					w.Write( (int)ms.Length );
					w.Flush();
					ms.WriteTo( fs );
				}
				w.Flush();
			}
			Modified.Clear();
			Console.WriteLine( "World: saved {0} items, {1} mobiles", Items.Count, Mobiles.Count );
		}

		public static void Load()
		{
			if ( !File.Exists( SavePath ) )
				return;
			using ( FileStream fs = File.OpenRead( SavePath ) )
			{
				GenericReader r = new GenericReader( fs );
				for ( int i = r.ReadInt(); i > 0; --i )
					new Account( r );
				List<IEntity> all = new List<IEntity>();
				for ( int i = r.ReadInt(); i > 0; --i )
				{
					Serial s = new Serial( r.ReadInt() );
					Serial.Loaded( s );
					Type t = typeof( World ).Assembly.GetType( r.ReadString() );
					all.Add( (IEntity)Activator.CreateInstance( t, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { s }, null ) );
				}
				foreach ( IEntity e in all )
				{
					int length = r.ReadInt();
					byte[] data = new byte[length];
					fs.ReadExactly( data );
					MemoryStream ms = new MemoryStream( data );
					GenericReader er = new GenericReader( ms );
					if ( e is Item ) ( (Item)e ).Deserialize( er ); else ( (Mobile)e ).Deserialize( er );
					if ( ms.Position != length )
						Console.WriteLine( "World: bad load of {0} ({1}): read {2} of {3} bytes", e, e.GetType().Name, ms.Position, length );
				}
				foreach ( Item item in all.OfType<Item>().ToList() )
					item.OnAfterLoad();
			}
			Console.WriteLine( "World: loaded {0} items, {1} mobiles", Items.Count, Mobiles.Count );
		}
	}
}
