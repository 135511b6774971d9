/*
 * Shows the sign-up gump for the current event, with its name, the minutes left before it starts,
 * its description and a sign-up button. Pressing that button calls RegisterMobile on the stored
 * controller. The player gets a confirmation only when that call returns true.
 */
using System;
using Server;
using Server.Gumps;
using Server.Network;
using Server.Items;
using Server.Mobiles;

namespace Server.EventSystem
{
    public class eventsystemgump : Gump
    {
        private BaseEventController m_stone;
        /// <summary>
        /// Exit is 0 and Button1 is 1; the sign-up button replies with Button1's value, so a reply
        /// with 0 does nothing.
        /// </summary>
        public enum Buttons
        {
            Exit,
            Button1

        }

        public eventsystemgump(BaseEventController stone)
            : base(200, 200)
        {
            m_stone = stone;

            Closable = true;
            Disposable = true;
            Dragable = true;
            Resizable = false;

            AddPage(0);
            AddBackground(0, 0, 407, 401, 83);
            AddLabel(28, 12, 1149, stone.EventName);
            AddButton(177, 350, 1154, 1155, (int)Buttons.Button1, GumpButtonType.Reply, 0);
            AddLabel(208, 350, 1149, "Sign up now!");
            AddImage(326, 4, 11567);
            // The last two arguments draw the HTML area without a background and with a scrollbar,
            // so long descriptions still fit.
            AddHtml(25, 42, 355, 310, String.Format("<font color=#FFFFFF>An auto-ran public event will start in {0} minutes.  If you wish to participate, click ok.  You will be teleported when the event starts.<br><br><i>{1}</i></font>", stone.SignupMinutesLeft, stone.EventDesc), false, true);
        }
        public override void OnResponse(NetState state, RelayInfo info)
        {
            Mobile m = state.Mobile;

            if (info.ButtonID == (int)Buttons.Button1)
                if (m_stone.RegisterMobile(m))
                    m.SendMessage("You have been registered for the event.");
        }
    }

}
