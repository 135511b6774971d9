using System;
using System.Collections.Generic;
using Server;

namespace Server.Items
{
	public enum DelayContextType
	{
		TestItem1,
		TestItem2,
		TestItem3
	}

	/// <summary>
	/// Per-mobile cooldowns: each mobile and context type holds the time its wait ends.
	/// </summary>
	public static class UseDelaySystem
	{
		private static Dictionary<Mobile, Dictionary<DelayContextType, DateTime>> m_Table = new Dictionary<Mobile, Dictionary<DelayContextType, DateTime>>();

		public static void AddContext( Mobile m, DelayContextType type, TimeSpan delay )
		{
			if ( m == null )
				return;

			Dictionary<DelayContextType, DateTime> contexts;

			if ( !m_Table.TryGetValue( m, out contexts ) )
			{
				contexts = new Dictionary<DelayContextType, DateTime>();
				m_Table[m] = contexts;
			}

			contexts[type] = DateTime.UtcNow + delay;
		}

		/// <summary>
		/// True while the mobile's wait for this context type has not ended.
		/// </summary>
		public static bool CheckContext( Mobile m, DelayContextType type )
		{
			Dictionary<DelayContextType, DateTime> contexts;
			DateTime end;

			if ( m == null || !m_Table.TryGetValue( m, out contexts ) || !contexts.TryGetValue( type, out end ) )
				return false;

			return end > DateTime.UtcNow;
		}

		/// <summary>
		/// Drops every ended wait, and every mobile left without one.
		/// </summary>
		public static void Cleanup()
		{
			DateTime now = DateTime.UtcNow;
			List<Mobile> empty = new List<Mobile>();

			foreach ( KeyValuePair<Mobile, Dictionary<DelayContextType, DateTime>> kvp in m_Table )
			{
				List<DelayContextType> ended = new List<DelayContextType>();

				foreach ( KeyValuePair<DelayContextType, DateTime> context in kvp.Value )
				{
					if ( context.Value <= now )
						ended.Add( context.Key );
				}

				foreach ( DelayContextType type in ended )
					kvp.Value.Remove( type );

				if ( kvp.Value.Count == 0 )
					empty.Add( kvp.Key );
			}

			foreach ( Mobile m in empty )
				m_Table.Remove( m );
		}
	}
}
