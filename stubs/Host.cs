// Stand-in for the host game server's start and for a player's client: loads the save, calls every
// Configure() then Initialize(), logs a console character in and runs typed lines (see README).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Server.Accounting;
using Server.Commands;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Targets { }
namespace Server.ContextMenus { }
namespace Server.Spells { }
namespace Server.Regions { }

namespace Server
{
	public static class Host
	{
		public static Mobile Current;
		private static bool m_Started;

		public static void Main( string[] args )
		{
			Start( args );
			BlockingCollection<string> lines = new BlockingCollection<string>();
			new Thread( () => { string l; while ( ( l = Console.ReadLine() ) != null ) lines.Add( l ); lines.CompleteAdding(); } ) { IsBackground = true }.Start();
			while ( !lines.IsCompleted )
			{
				Timer.Slice();
				string line;
				if ( lines.TryTake( out line, 50 ) )
					Execute( line );
			}
		}

		public static void Start( params string[] args )
		{
			if ( m_Started )
				return;
			m_Started = true;
			Core.Args = args;
			Register();
			// The save loads here before any Configure method runs, whereas the real server calls
			// every Configure first, then loads the world, then calls Initialize; so a Configure
			// here already sees the loaded world.
			World.Load();
			Type[] types = typeof( Host ).Assembly.GetTypes();
			// Each pass calls the matching public static parameterless methods in the order
			// reflection lists the types, without the call-priority sorting the real server
			// applies.
			foreach ( string name in new[] { "Configure", "Initialize" } )
				foreach ( Type t in types )
				{
					MethodInfo m = t.GetMethod( name, BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null );
					if ( m != null && t != typeof( Host ) )
						m.Invoke( null, null );
				}
			Login( "admin", AccessLevel.Owner );
		}

		/// <summary>A typed line: a command after the prefix, else speech, heard by the mobiles in range that handle it.</summary>
		public static void Execute( string line )
		{
			try
			{
				if ( CommandSystem.Handle( Current, line ) )
					return;
				EventSink.InvokeSpeech( new SpeechEventArgs( Current, line ) );
				foreach ( NetState ns in NetState.Instances.ToArray() )
						if ( ns.Mobile.Map == Current.Map && InRange( ns.Mobile, Current.Location, 18 ) )
							ns.Mobile.Send( Current.Name + ": " + line );
				foreach ( Mobile m in Current.GetMobilesInRange( 18 ).ToList() )
					if ( m != Current && m.HandlesOnSpeech( Current ) )
						m.OnSpeech( new SpeechEventArgs( Current, line ) );
			}
			catch ( Exception e )
			{
				Console.WriteLine( "Error: {0}", e );
			}
		}

		public static bool InRange( Mobile m, Point3D p, int range ) { return Math.Abs( m.X - p.X ) <= range && Math.Abs( m.Y - p.Y ) <= range; }

		/// <summary>Connects character NAME (account and character made on first use); one parked on the internal map
		/// comes back at its logout location.</summary>
		public static Mobile Login( string name, AccessLevel? level )
		{
			Account account = Accounts.GetAccount( name ) as Account ?? new Account( name );
			if ( account.CheckBanned() )
			{
				Console.WriteLine( "Login refused: the account {0} is banned.", name );
				return null;
			}
			Mobile m = account.Mobiles.FirstOrDefault( c => !c.Deleted );
			if ( m == null )
			{
				// A new character is made directly here: a bare PlayerMobile with only a backpack,
				// at a fixed spot on Felucca. The real server raises a character-created event
				// instead, and scripts build the character from the client's chosen stats, skills
				// and starting city.
				m = new PlayerMobile { Name = name };
				m.MoveToWorld( new Point3D( 1000, 1000, 0 ), Map.Felucca );
				m.AddItem( new Backpack() );
				account.AddMobile( m );
			}
			if ( level != null )
				m.AccessLevel = level.Value;
			Current = m;
			if ( m.NetState == null )
			{
				if ( m.Map == Map.Internal && m.LogoutMap != null )
					m.MoveToWorld( m.LogoutLocation, m.LogoutMap );
				new NetState( m );
				EventSink.InvokeLogin( new LoginEventArgs( m ) );
			}
			m.Send( "logged in, " + m.AccessLevel );
			ServerListEventArgs e = new ServerListEventArgs( m.NetState, account );
			EventSink.InvokeServerList( e );
			m.Send( e.Rejected ? "server list rejected" : "server list: " + string.Join( ", ", e.Servers.Select( s => s.Name + " " + s.Address ) ) );
			return m;
		}

		/// <summary>The client quits: the character's connection closes, it stays in the world, and the console is admin again.</summary>
		public static void Logout( Mobile m )
		{
			if ( m.NetState != null )
				m.NetState.Dispose();
			EventSink.InvokeLogout( new LogoutEventArgs( m ) );
			Login( "admin", null );
		}

		public static IEntity Find( string text )
		{
			int value;
			if ( text.StartsWith( "0x" ) ? int.TryParse( text.Substring( 2 ), NumberStyles.HexNumber, null, out value ) : int.TryParse( text, out value ) )
				return World.FindEntity( new Serial( value ) );
			return null;
		}

		private static void Register()
		{
			CommandSystem.Register( "login", AccessLevel.Player, e => Login( e.GetString( 0 ), e.Length > 1 ? (AccessLevel?)Enum.Parse<AccessLevel>( e.GetString( 1 ), true ) : null ) );
			CommandSystem.Register( "logout", AccessLevel.Player, e => Logout( e.Mobile ) );
			CommandSystem.Register( "add", AccessLevel.GameMaster, Add );
			CommandSystem.Register( "use", AccessLevel.Player, e =>
			{
				IEntity o = Find( e.GetString( 0 ) );
				if ( o != null && ( o.Map != e.Mobile.Map || !InRange( e.Mobile, o is Item ? ( (Item)o ).GetWorldLocation() : o.Location, 18 ) ) )
				{
					e.Mobile.SendMessage( "You are too far away." );
					return;
				}
				if ( o != null && e.Mobile.Region != null && !e.Mobile.Region.OnDoubleClick( e.Mobile, o ) ) return;
				if ( o is Item ) ( (Item)o ).OnDoubleClick( e.Mobile ); else if ( o is Mobile ) ( (Mobile)o ).OnDoubleClick( e.Mobile ); else e.Mobile.SendMessage( "Nothing to use there." );
			} );
			CommandSystem.Register( "target", AccessLevel.Player, TargetCommand );
			CommandSystem.Register( "reply", AccessLevel.Player, Reply );
			CommandSystem.Register( "look", AccessLevel.Player, Look );
			CommandSystem.Register( "props", AccessLevel.Counselor, Props );
			CommandSystem.Register( "wait", AccessLevel.Player, e =>
			{
				DateTime end = DateTime.UtcNow.AddSeconds( double.Parse( e.GetString( 0 ), CultureInfo.InvariantCulture ) );
				do { Timer.Slice(); Thread.Sleep( 10 ); } while ( DateTime.UtcNow < end );
			} );
			CommandSystem.Register( "save", AccessLevel.Administrator, e => World.Save() );
		}

		private static void Add( CommandEventArgs e )
		{
			Type type = typeof( Host ).Assembly.GetTypes().FirstOrDefault( t => t.Name.Equals( e.GetString( 0 ), StringComparison.OrdinalIgnoreCase ) && ( t.IsSubclassOf( typeof( Item ) ) || t.IsSubclassOf( typeof( Mobile ) ) ) );
			ConstructorInfo ctor = type == null ? null : type.GetConstructors().FirstOrDefault( c => c.IsDefined( typeof( ConstructableAttribute ), false ) && c.GetParameters().Length == e.Length - 1 );
			if ( ctor == null )
			{
				e.Mobile.SendMessage( "No constructable type with that name and argument count." );
				return;
			}
			object[] args = ctor.GetParameters().Select( ( p, i ) => ParseValue( p.ParameterType, e.GetString( i + 1 ) ) ).ToArray();
			object o = ctor.Invoke( args );
			if ( o is Item && ( (Item)o ).Movable && e.Mobile.Backpack != null )
				e.Mobile.Backpack.DropItem( (Item)o );
			else if ( o is Item )
				( (Item)o ).MoveToWorld( e.Mobile.Location, e.Mobile.Map );
			else
				( (Mobile)o ).MoveToWorld( new Point3D( e.Mobile.X + 1, e.Mobile.Y, e.Mobile.Z ), e.Mobile.Map );
			e.Mobile.SendMessage( "added {0}", o );
		}

		private static void TargetCommand( CommandEventArgs e )
		{
			Targeting.Target t = e.Mobile.Target;
			if ( t == null )
				e.Mobile.SendMessage( "No target is pending." );
			else if ( e.GetString( 0 ) == "cancel" )
				t.Invoke( e.Mobile, null );
			else if ( e.Length >= 3 )
				t.Invoke( e.Mobile, new Point3D( e.GetInt32( 0 ), e.GetInt32( 1 ), e.GetInt32( 2 ) ) );
			else
				t.Invoke( e.Mobile, Find( e.GetString( 0 ) ) );
		}

		private static void Reply( CommandEventArgs e )
		{
			NetState ns = e.Mobile.NetState;
			Gump g = ns.Gumps.LastOrDefault();
			if ( g == null )
			{
				e.Mobile.SendMessage( "No gump is open." );
				return;
			}
			ns.Gumps.Remove( g );
			int[] switches = e.Length > 1 ? e.GetString( 1 ).Split( ',' ).Select( int.Parse ).ToArray() : g.InitialSwitches.ToArray();
			g.OnResponse( ns, new RelayInfo( e.GetInt32( 0 ), switches ) );
		}

		private static void Look( CommandEventArgs e )
		{
			Mobile from = e.Mobile;
			foreach ( Mobile m in World.Mobiles.Values.Where( m => m.Map == from.Map && InRange( m, from.Location, 18 ) ).ToList() )
				from.SendMessage( "{0} at {1}", m, m.Location );
			foreach ( Item i in World.Items.Values.Where( i => i.Parent == null && i.Map == from.Map && Math.Abs( i.X - from.X ) <= 18 && Math.Abs( i.Y - from.Y ) <= 18 ).ToList() )
			{
				from.SendMessage( "{0} at {1}", i, i.Location );
				if ( i is Corpse )
					foreach ( Item c in i.Items )
						from.SendMessage( "  {0} x{1} in {2}", c, c.Amount, i );
			}
			if ( from.Backpack != null )
				foreach ( Item i in from.Backpack.Items )
					from.SendMessage( "{0} in backpack", i );
		}

		/// <summary>A typed property value: numbers for a point or a box (x y x2 y2, or with z), a map's or a poison's name, a serial for an entity.</summary>
		private static object ParseValue( Type t, string text )
		{
			if ( t.IsEnum )
				return Enum.Parse( t, text, true );
			int[] n = System.Text.RegularExpressions.Regex.Matches( text, "-?\\d+" ).Select( m => int.Parse( m.Value ) ).ToArray();
			if ( t == typeof( Point3D ) )
				return new Point3D( n[0], n[1], n.Length > 2 ? n[2] : 0 );
			if ( t == typeof( Rectangle3D ) )
				return n.Length == 4 ? new Rectangle3D( new Point3D( n[0], n[1], -128 ), new Point3D( n[2], n[3], 128 ) ) : new Rectangle3D( new Point3D( n[0], n[1], n[2] ), new Point3D( n[3], n[4], n[5] ) );
			if ( t == typeof( Map ) )
				return Map.Parse( text );
			if ( t == typeof( TimeSpan ) )
				return TimeSpan.Parse( text, CultureInfo.InvariantCulture );
			if ( t == typeof( Body ) )
				return (Body)n[0];
			if ( t == typeof( Poison ) )
				return Poison.Parse( text );
			if ( typeof( IEntity ).IsAssignableFrom( t ) )
				return Find( text );
			return Convert.ChangeType( text, t, CultureInfo.InvariantCulture );
		}

		private static void Props( CommandEventArgs e )
		{
			object o = Find( e.GetString( 0 ) );
			if ( o == null )
			{
				e.Mobile.SendMessage( "Nothing with that serial." );
				return;
			}
			if ( e.Length >= 3 )
			{
				PropertyInfo[] all = o.GetType().GetProperties( BindingFlags.Public | BindingFlags.Instance );
				PropertyInfo p = all.FirstOrDefault( q => q.Name == e.GetString( 1 ) ) ?? all.FirstOrDefault( q => q.Name.Equals( e.GetString( 1 ), StringComparison.OrdinalIgnoreCase ) );
				if ( p == null )
				{
					e.Mobile.SendMessage( "No property {0}.", e.GetString( 1 ) );
					return;
				}
				Type pt = Nullable.GetUnderlyingType( p.PropertyType ) ?? p.PropertyType;
				p.SetValue( o, ParseValue( pt, string.Join( " ", e.Arguments.Skip( 2 ) ) ) );
			}
			foreach ( PropertyInfo p in o.GetType().GetProperties( BindingFlags.Public | BindingFlags.Instance ).Where( p => p.GetIndexParameters().Length == 0 ) )
				e.Mobile.SendMessage( "  {0} = {1}", p.Name, p.GetValue( o ) );
			foreach ( FieldInfo f in o.GetType().GetFields( BindingFlags.Public | BindingFlags.Instance ) )
				e.Mobile.SendMessage( "  {0} = {1}", f.Name, f.GetValue( o ) );
			if ( o is Item )
			{
				ObjectPropertyList list = new ObjectPropertyList();
				( (Item)o ).GetProperties( list );
				foreach ( string line in list.Lines )
					e.Mobile.SendMessage( "  | {0}", line );
			}
		}
	}
}
