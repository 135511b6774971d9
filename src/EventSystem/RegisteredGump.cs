/*
 * Lists an event's registered members fifteen per page, with their team numbers, and lets the
 * viewer page through them or unregister. Staff also get buttons to stop the event and to register
 * a targeted mobile. Each paging reply builds a fresh gump for the adjacent page, so m_stone and
 * m_page are the only state carried from one reply to the next. The nested target re-arms itself
 * after each staff pick, so several mobiles can be added in a row.
 */
using System;
using Server;
using Server.Gumps;
using Server.Network;
using Server.Items;
using Server.Targeting;
using System.Collections.Generic;

namespace Server.EventSystem
{
    public class RegisteredGump : Gump
    {
        private BaseEventController m_stone;
        private int m_page;

        public RegisteredGump(BaseEventController stone, Mobile from, int page)
            : base(200, 200)
        {
            m_stone = stone;

            // With a missing or deleted controller, the gump is left with no pages or controls.
            if (stone == null || stone.Deleted)
                return;


            if (page < 0)
                page = 0;

            m_page = page;

            Closable = true;
            Disposable = true;
            Dragable = true;
            Resizable = false;

            AddPage(0);
            AddBackground(0, 0, 407, 411, 83);
            AddLabel(28, 12, 1149, String.Format("{0} - Registered Members (page {1})", stone.EventName, page + 1));

            List<Mobile> mobs = stone.GetRegisteredMobs();

            AddLabel(30, 40, 1149, "Name");
            AddLabel(330, 40, 1149, "Team #");

            // Page p shows indices p*15 through p*15+14, each row 15 pixels below the last,
            // starting at y 80; for example, page 1 with 20 members lists indices 15 to 19.
            for (int i = page * 15; i < mobs.Count && i < (page + 1) * 15; i++)
            {
                AddLabel(30, 80 + (i-(page * 15)) * 15, 1149, mobs[i].Name);
                AddLabel( 360, 80 + (i-(page * 15)) * 15, 1149, mobs[i].Team.ToString());
            }
            
            if (page > 0)
                AddButton(30, 330, 2466, 2467, 1, GumpButtonType.Reply, 0);

            // (Count-1)/15 is the last page index: 30 members give 29/15 = 1, so page 0 shows Next
            // and page 1 does not; an empty list gives -1/15 = 0 in integer division.
            if (page < (mobs.Count - 1) / 15)
                AddButton(110, 330, 2469, 2470, 2, GumpButtonType.Reply, 0);

            AddLabel(34, 360, 1149, "Unregister from event");
            AddButton(10, 363, 5601, 5605, 3, GumpButtonType.Reply, 0);
            
            if (from.AccessLevel >= AccessLevel.Counselor)
            {
                AddLabel(34, 375, 1149, "Stop event");
                AddButton(10, 378, 5601, 5605, 4, GumpButtonType.Reply, 0);
                AddLabel(154, 375, 1149, "Register a mob");
                AddButton(130, 378, 5601, 5605, 5, GumpButtonType.Reply, 0);
            }
        }

        public override void OnResponse(NetState state, RelayInfo info)
        {
            Mobile from = state.Mobile;

            // Paging sends a new gump for the adjacent page, and the constructor clamps any page
            // below zero.
            if (info.ButtonID == 1)
                from.SendGump(new RegisteredGump(m_stone, from, m_page - 1));

            if (info.ButtonID == 2)
                from.SendGump(new RegisteredGump(m_stone, from, m_page + 1));

            if (info.ButtonID == 3)
            {
                // Unregistering happens only while EventStatus is 1; status 2 gets a refusal, and
                // any other value gets no message.
                if (m_stone.EventStatus == 1)
                {
                    m_stone.UnRegisterMobile(from);
                    from.SendMessage("You have been unregistered from the event");
                }
                else if (m_stone.EventStatus == 2)
                    from.SendMessage("The event has already started.");
            }

            // Access level is checked again when the reply arrives, not only when the button was
            // drawn.
            if (info.ButtonID == 4)
            {
                if (from.AccessLevel >= AccessLevel.Counselor)
                {
                    m_stone.EventBroadcast("The event has been stopped manually", true);
                    m_stone.StopEvent();
                }
            }
            if (info.ButtonID == 5)
            {
                if (from.AccessLevel >= AccessLevel.Counselor)
                {
                    from.Target = new InternalTarget(m_stone);
                }
            }
        }

        private class InternalTarget : Target
        {
            BaseEventController controller;
            public InternalTarget(BaseEventController pcontroller)
                : base(25, false, TargetFlags.None)
            {
                controller = pcontroller;

            }

            protected override void OnTarget(Mobile from, object targeted)
            {
                if (targeted is Mobile && from.AccessLevel >= AccessLevel.Counselor)
                {
                    Mobile m = targeted as Mobile;
                    if (m == null)
                        return;
                    // A refused CanJoin with false as its second argument is always reported as
                    // "already joined".
                    if (controller.CanJoin(m, false))
                    {
                        from.SendMessage("{0} has been joined to the event", m);
                        controller.RegisterMobile(m);
                    }
                    else
                    {
                        from.SendMessage("{0} is already joined.", m);
                    }

                    // Only a mobile picked by staff re-arms the target, so targeting anything else
                    // ends the sequence.
                    from.Target = new InternalTarget(controller);
                }
            }
        }

    }
}
