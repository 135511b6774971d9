// Stand-in for a player's client dragging an item to the ground: the console verb [place ITEM [X Y Z]
// puts an item at the character's feet or at a spot within 2 tiles.
using System;
using Server.Commands;

namespace Server
{
	public static class Place
	{
		public static void Initialize()
		{
			CommandSystem.Register( "place", AccessLevel.Player, e =>
			{
				Mobile from = e.Mobile;
				Item item = Host.Find( e.GetString( 0 ) ) as Item;
				Point3D to = e.Length >= 4 ? new Point3D( e.GetInt32( 1 ), e.GetInt32( 2 ), e.GetInt32( 3 ) ) : from.Location;
				if ( item == null || !item.Movable || !item.IsChildOf( from.Backpack ) )
					from.SendMessage( "Only a movable item in your backpack can be placed." );
				else if ( !from.InRange( to, 2 ) )
					from.SendMessage( "That is too far away." );
				else
				{
					item.MoveToWorld( to, from.Map );
					from.SendMessage( "{0} placed at {1}.", item, item.Location );
				}
			} );
		}
	}
}
