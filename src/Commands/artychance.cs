/*
 * Lets a player switch on or off the display of artifact chance when a monster dies. The command
 * flips a flag on the PlayerMobile and sends a message confirming the new state.
 */
using Server;
using Server.Commands;
using Server.Gumps;
using Server.Mobiles;
using Server.Accounting;
using Server.Network;
using Server.Items;

namespace Server.Commands
{
	public class artychance
	{
		public static void Initialize()
		{
			CommandSystem.Register( "artychance", AccessLevel.Player, new CommandEventHandler( artychance_OnCommand ) );
		}

		[Description( "Toggles display of arty chance" )]
		[Usage( "artychance" )]
		private static void artychance_OnCommand( CommandEventArgs e )
		{
			PlayerMobile pm = e.Mobile as PlayerMobile;

			// Mobiles that are not PlayerMobile have no such flag, so for them the command does
			// nothing and sends no message.
			if (pm == null)
				return;
			
			if (!pm.showartychance)
			{
				pm.SendMessage("You have enabled displaying artifact chance upon monster death");
				pm.showartychance = true;
			}
			else
			{
				pm.SendMessage("You have disabled displaying artifact chance upon monster death");
				pm.showartychance = false;
			}
		}
	}
}
