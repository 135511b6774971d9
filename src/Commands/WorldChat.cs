/*
 * World chat for players: [c or [chat toggles the sender's WorldChatEnabled flag with @on or @off,
 * prints usage when given no text, and otherwise relays the text to connected players who have
 * chat enabled.
 */
using Server;
using Server.Commands;
using Server.Gumps;
using Server.Items;
using Server.Regions;
using Server.Mobiles;
using System.Text;
using Server.Network;

namespace Server.Commands
{
	public class WorldChat
	{
		public static void Initialize()
		{
			CommandSystem.Register( "c", AccessLevel.Player, new CommandEventHandler( WorldChat_OnCommand ) );
			CommandSystem.Register( "chat", AccessLevel.Player, new CommandEventHandler( WorldChat_OnCommand ) );
		}

		[Usage( "chat" )]
		[Description( "world chat" )]
		private static void WorldChat_OnCommand( CommandEventArgs e )
		{
			PlayerMobile mobile = e.Mobile as PlayerMobile;			
			// Cleared by the toggle and usage paths so that only chat text reaches the broadcast.
			bool showChat = true;
			
			// A single word that is neither @on nor @off, such as [c hello, falls through the
			// switch and is sent as chat.
			if ( e.Length == 1 )
			{
				switch ( e.GetString(0) )
				{
					case "@off":
						showChat = false;
						mobile.WorldChatEnabled = false;
						mobile.SendMessage( "Chat has been turned off" );
						break;
					case "@on":
						showChat = false;
						mobile.WorldChatEnabled = true;
						mobile.SendMessage( "Chat has been turned on" );
						break;
				}
			}
			else if ( e.Length <= 0 )
			{
				showChat = false;
				mobile.SendMessage( "usage: \"[c [string]\" to chat" );
				mobile.SendMessage( "usage: \"[c @off\" to turn off chat" );
				mobile.SendMessage( "usage: \"[c @on\" to turn on chat" );
			}
				
			if ( showChat && mobile.WorldChatEnabled )
			{
				string text = e.ArgString;
				foreach ( NetState netState in NetState.Instances )
				{
					Mobile m = netState.Mobile;
					if (  m is PlayerMobile && ((PlayerMobile)m).WorldChatEnabled )
					{
						// Staff above Player level get a leading asterisk before their bracketed
						// name, as in *[Name]: text.
						m.SendMessage( 0x11C, "{0}[{1}]: {2}", ( mobile.AccessLevel > AccessLevel.Player ) ? "*" : "", mobile.Name, text );
					}
				}
			}
		}
	}
}
