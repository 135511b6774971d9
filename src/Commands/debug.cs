/*
 * Lets staff turn named debug keys on and off in Debugger, switch console output of debug info,
 * and open Debugger's own display for the caller. Each handler checks the argument count, calls a
 * static Debugger member, then replies to the caller with SendMessage. Debug, undebug and
 * consoledebug need Seer access; showdebug needs GameMaster.
 */
using System;
using Server;
using Server.Items;
using Server.Gumps;
using Server.Targeting;
using Server.Spells;
using Server.Commands;
namespace Server.Commands
{
	public class debug
	{
     public static void Initialize()
     {
        CommandSystem.Register("debug", AccessLevel.Seer, new CommandEventHandler(debug_OnCommand), true);
        CommandSystem.Register("undebug", AccessLevel.Seer, new CommandEventHandler(undebug_OnCommand), true);
        CommandSystem.Register("consoledebug", AccessLevel.Seer, new CommandEventHandler(consoledebug_OnCommand), true);
     }


     [Usage("debug")]
     [Description("Turns common debugging errors on.")]
     private static void debug_OnCommand(CommandEventArgs e)
     {
       // Any argument count other than one is ignored silently, with no reply.
       if( e.Arguments.Length == 1 )
       {
         string key = (string)e.Arguments[0];
         Debugger.AddDebug(key);
         e.Mobile.SendMessage("Turned {0} debugging on", key);
       }
     }
     
     [Usage("consoledebug")]
     [Description("Turns common debugging errors on.")]
  	 private static void consoledebug_OnCommand(CommandEventArgs e)
     {
       if( e.Arguments.Length == 1 )
       {
         string key = (string)e.Arguments[0];
         
        // Only these four exact, case-sensitive strings turn console output on; any other single
        // argument, such as "ON", turns it off.
        if(key == "true" || key == "yes" || key == "1" || key == "on")
        {
         Debugger.consoledebug = true;
         e.Mobile.SendMessage("Displaying debug info to console: ON", key);
        }
        else
        {
         Debugger.consoledebug = false;
         e.Mobile.SendMessage("Displaying debug info to console: OFF", key);
        }
       } else {
        // With no argument, or more than one, the current setting is only reported and left
        // unchanged.
        e.Mobile.SendMessage("Console debug is: {0}", Debugger.consoledebug == true ? "ON" : "OFF");
       }
     }
     
     [Usage("undebug")]
     [Description("Turns common debugging errors off.")]
     private static void undebug_OnCommand(CommandEventArgs e)
     {
       // No argument clears every key; one argument removes just that key; more than one does
       // nothing.
       if( e.Arguments.Length == 0 )
       {
         Debugger.RemoveAllDebug();
         e.Mobile.SendMessage("Removed all debugging");
       }
       else if( e.Arguments.Length == 1 )
       {
         string key = (string)e.Arguments[0];
         Debugger.RemoveDebug(key);
         e.Mobile.SendMessage("Turned {0} debugging off", key);
       }
     }
     public class showdebug
     {
        public static void Initialize()
        {
            CommandSystem.Register("showdebug", AccessLevel.GameMaster, new CommandEventHandler(showdebug_OnCommand), true);
        }
        [Usage("showdebug")]
        [Description("Presents user with lists of things to debug.")]
        private static void showdebug_OnCommand(CommandEventArgs e)
        {
          Debugger.ShowDebug(e.Mobile);
		}
  	}
	}
}
