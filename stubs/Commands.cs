// Stand-in for the host game server's command system: commands by name, access levels, the "["
// prefix, and the typed arguments.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Server.Commands
{
	/// <summary>
	/// Keeps commands in a case-insensitive table keyed by name, where registering a name again
	/// replaces the earlier entry; Handle strips the prefix, takes the first word as the command,
	/// checks the caller's access level, and passes the rest to the handler split into words or
	/// double-quoted phrases.
	/// </summary>
	public delegate void CommandEventHandler( CommandEventArgs e );

	public class CommandEntry
	{
		public string Command;
		public AccessLevel AccessLevel;
		public CommandEventHandler Handler;
		/// <summary>The shard's fourth Register argument: the command may be typed at the server console.</summary>
		public bool Console;
	}

	public static class CommandSystem
	{
		public static string Prefix = "[";
		public static readonly Dictionary<string, CommandEntry> Entries = new Dictionary<string, CommandEntry>( StringComparer.OrdinalIgnoreCase );

		public static void Register( string command, AccessLevel access, CommandEventHandler handler )
		{
			Register( command, access, handler, false );
		}

		public static void Register( string command, AccessLevel access, CommandEventHandler handler, bool console )
		{
			Entries[command] = new CommandEntry { Command = command, AccessLevel = access, Handler = handler, Console = console };
		}

		public static string[] Split( string text )
		{
			List<string> args = new List<string>();
			foreach ( Match m in Regex.Matches( text, "\"([^\"]*)\"|(\\S+)" ) )
				args.Add( m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value );
			return args.ToArray();
		}

		/// <summary>Runs a typed line that starts with the prefix; false when it does not.</summary>
		public static bool Handle( Mobile from, string text )
		{
			if ( !text.StartsWith( Prefix ) )
				return false;
			text = text.Substring( Prefix.Length ).Trim();
			int space = text.IndexOf( ' ' );
			string command = space < 0 ? text : text.Substring( 0, space );
			string argString = space < 0 ? "" : text.Substring( space + 1 ).Trim();

			CommandEntry entry;
			if ( !Entries.TryGetValue( command, out entry ) )
				from.SendMessage( "That is not a valid command." );
			else if ( from.AccessLevel < entry.AccessLevel )
				from.SendMessage( "You do not have access to that command." );
			else
				entry.Handler( new CommandEventArgs( from, command, argString, Split( argString ) ) );
			return true;
		}
	}

	public class CommandEventArgs : EventArgs
	{
		public Mobile Mobile { get; private set; }
		public string Command { get; private set; }
		public string ArgString { get; private set; }
		public string[] Arguments { get; private set; }
		public int Length { get { return Arguments.Length; } }

		public CommandEventArgs( Mobile mobile, string command, string argString, string[] arguments )
		{
			Mobile = mobile;
			Command = command;
			ArgString = argString;
			Arguments = arguments;
		}

		public string GetString( int index ) { return index < Arguments.Length ? Arguments[index] : ""; }

		public int GetInt32( int index )
		{
			int value;
			string s = GetString( index );
			if ( s.StartsWith( "0x" ) )
				return Convert.ToInt32( s.Substring( 2 ), 16 );
			return int.TryParse( s, out value ) ? value : 0;
		}
	}
}
