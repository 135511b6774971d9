/*
 * Registers a GameMaster-level udscleanup command that calls UseDelaySystem.Cleanup and then
 * confirms to the caller.
 */
using Server;
using Server.Commands;
using Server.Gumps;
using Server.Network;
using Server.Prompts;
using Server.Targets;
using Server.Mobiles;

namespace Server.Items
{
    public class udscleanup
    {
        public static void Initialize()
        {
            CommandSystem.Register("udscleanup", AccessLevel.GameMaster, new CommandEventHandler(udscleanup_OnCommand));
        }

		[Usage( "udscleanup" )]
		[Description( "Cleans up Use Delay System" )]
        private static void udscleanup_OnCommand(CommandEventArgs e)
		{
			PlayerMobile pm = e.Mobile as PlayerMobile;

			// Cleanup runs before the message, so the reply is sent only once Cleanup has
			// returned.
			UseDelaySystem.Cleanup();
			pm.SendMessage("Use Delay System Cleanup Complete");
        }

    }
}
