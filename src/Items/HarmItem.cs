using System;
using Server;

namespace Server.Items
{
	/// <summary>
	/// The gate that traps, hazards and floor pickups use before they act on a mobile.
	/// </summary>
	public static class HarmItem
	{
		/// <summary>
		/// True for a living mobile at Player access level that is not blessed.
		/// </summary>
		public static bool ShouldHarm( Mobile m )
		{
			return m != null && m.Alive && m.AccessLevel == AccessLevel.Player && !m.Blessed;
		}
	}
}
