/*
 * Registers an "event" command open to players that shows one of two gumps for the current event.
 * Staff and players already in an event get the registered-members list at page zero. Others who
 * pass CanJoin get the sign-up gump. With no current event, the caller only gets a message.
 */
using Server;
using Server.Commands;
using Server.Mobiles;
using Server.Multis;
using Server.Gumps;

namespace Server.EventSystem
{
    public class EventCommand
    {
        public static void Initialize()
        {
            CommandSystem.Register("event", AccessLevel.Player, new CommandEventHandler(EventCommand_OnCommand));
        }

        [Description("pops up gump to register at an event")]
        [Usage("event")]
        private static void EventCommand_OnCommand(CommandEventArgs e)
        {
            PlayerMobile pm = e.Mobile as PlayerMobile;

            BaseEventController controller = BaseEventController.GetCurEvent();

            if (controller != null)
            {
                // CanJoin gets true as its second argument here, while staff registration in
                // RegisteredGump passes false.
                if (pm.AccessLevel >= AccessLevel.Counselor || BaseEventController.IsInAnEvent(pm))
                {
                    // Closing any open copy first keeps only one instance of the gump on screen.
                    pm.CloseGump(typeof(RegisteredGump));
                    pm.SendGump(new RegisteredGump(controller, pm, 0));
                }
                else if (controller.CanJoin(pm, true))
                {
                    pm.CloseGump(typeof(eventsystemgump));
                    pm.SendGump(new eventsystemgump(controller));
                }
            }
            else
                pm.SendMessage("There is no ongoing event at the moment");
        }
    }
}
