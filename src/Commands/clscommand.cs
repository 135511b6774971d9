/*
 * Registers a GameMaster command that clears the server's console window. The caller's client is
 * left unchanged.
 */
using System;
using Server;
using Server.Commands;
using Server.Gumps;
using Server.Mobiles;
using Server.Accounting;
using Server.Network;
using Server.Items;

namespace Server.Commands
{
	public class clscommand
	{
		public static void Initialize()
		{
			CommandSystem.Register( "cls", AccessLevel.GameMaster, new CommandEventHandler( clscommand_OnCommand ), true );
		}

		[Description( "Clears console screen" )]
		[Usage( "cls" )]
		private static void clscommand_OnCommand( CommandEventArgs e )
		{
			Console.Clear();
		}
	}
}
