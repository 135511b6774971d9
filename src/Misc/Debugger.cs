using System;
using System.Collections.Generic;

namespace Server
{
	/// <summary>
	/// Debug categories that staff switch on and off; Write prints a category's lines only while it
	/// is on, to the console when consoledebug is set.
	/// </summary>
	public class Debugger
	{
		public static bool consoledebug = false;

		// Every category seen, by AddDebug or by a Write, and whether it is on.
		private static SortedDictionary<string, bool> m_Categories = new SortedDictionary<string, bool>();

		public static void AddDebug( string key )
		{
			m_Categories[key] = true;
		}

		public static void RemoveDebug( string key )
		{
			if ( m_Categories.ContainsKey( key ) )
				m_Categories[key] = false;
		}

		public static void RemoveAllDebug()
		{
			foreach ( string key in new List<string>( m_Categories.Keys ) )
				m_Categories[key] = false;
		}

		public static bool IsOn( string key )
		{
			bool on;
			return m_Categories.TryGetValue( key, out on ) && on;
		}

		public static void ShowDebug( Mobile m )
		{
			if ( m_Categories.Count == 0 )
				m.SendMessage( "No debug categories yet." );

			foreach ( KeyValuePair<string, bool> pair in m_Categories )
				m.SendMessage( "{0}: {1}", pair.Key, pair.Value ? "ON" : "OFF" );

			m.SendMessage( "Console debug is: {0}", consoledebug ? "ON" : "OFF" );
		}

		public static void Write( string category, string format, params object[] args )
		{
			Write( category, true, format, args );
		}

		/// <summary>
		/// header puts the time and the category before the line.
		/// </summary>
		public static void Write( string category, bool header, string format, params object[] args )
		{
			if ( !m_Categories.ContainsKey( category ) )
				m_Categories[category] = false;

			if ( !IsOn( category ) || !consoledebug )
				return;

			string text = String.Format( format, args );
			Console.WriteLine( header ? String.Format( "[{0:HH:mm:ss} {1}] {2}", DateTime.Now, category, text ) : text );
		}
	}
}
