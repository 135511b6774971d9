using System;
using Server;

namespace Server.Regions
{
	/// <summary>
	/// The room of a peerless boss, registered while a key's session runs.
	/// </summary>
	public class PeerlessRegion : Region
	{
		public PeerlessRegion( string name, Map map, Rectangle2D room ) : base( name, map, null, room )
		{
		}
	}
}
