/*
 * Draws the Sheriff's request: a framed, scrollable HTML text that asks the player to recover
 * stolen release papers from smugglers, with one reply button. The gump only displays the request.
 * Handing in the papers is done by dropping them on the Sawyer mobile, whose context menu opens
 * this gump. OnResponse reads the responder and the button but acts on neither, so any reply
 * simply closes it.
 */
using Server;
using Server.Network;
using Server.Accounting;
using Server.Commands;
using Server.Gumps;
using Server.Mobiles;

namespace Server.Gumps
{
    public class SmugglerQuestGump : Gump
    {
        private static void MondainQuestGump_OnCommand(CommandEventArgs e)
        {
            e.Mobile.SendGump(new SmugglerQuestGump(e.Mobile));
        }
        public SmugglerQuestGump(Mobile owner)
            : base(50, 50)
        {
            // Everything sits on page 0. Elements are drawn in the order added, so the later frame
            // pieces overlay the tiled background and alpha region.
            this.AddPage(0);
            this.AddImageTiled(54, 33, 369, 400, 2624);
            this.AddAlphaRegion(54, 33, 369, 400);
            this.AddImageTiled(416, 39, 44, 389, 203);
            this.AddImage(97, 49, 9005);
            this.AddImageTiled(58, 39, 29, 390, 10460);
            this.AddImageTiled(412, 37, 31, 389, 10460);
            this.AddLabel(140, 60, 52, @"The Sheriffs Request");
            // The last two arguments turn off the background and turn on the scrollbar, so the
            // long text fits the 300 by 230 box.
            this.AddHtml(107, 140, 300, 230, @" < BODY ><BASEFONT COLOR=YELLOW>Hello, I am the Sheriff of Malas<BR><BASEFONT COLOR=YELLOW>and the sadest thing has happend! A couple of release papers has been stolen by smugglers. <BR><BASEFONT COLOR=YELLOW>They are valuable and give them free passage along Malas. Bring them back to me and you will get a reward of value!<BR><BASEFONT COLOR=YELLOW>It's told they are stocking their ships with valuable artifacts and stolen goods at the Umbra Port.<BR><BASEFONT COLOR=YELLOW>Make haste and get them back!<BR><BASEFONT COLOR=YELLOW>They usually travel using beetles from umbra to luna, the best place to find<BASEFONT COLOR=YELLOW><BR>them would be the bridge south of luna or Broken Mountains.<BASEFONT COLOR=YELLOW>These are two single narrow points they must pass by to travel between cities.<BR><BASEFONT COLOR=YELLOW><BR><BASEFONT COLOR=YELLOW><BR><BASEFONT COLOR=YELLOW><BR><BASEFONT COLOR=YELLOW><BR><BASEFONT COLOR=YELLOW><BR><BASEFONT COLOR=YELLOW>I thank you kindly for your time.  Now please, hurry.<BR></BODY>", false, true);
            this.AddImage(430, 9, 10441);
            this.AddImageTiled(40, 38, 17, 391, 9263);
            this.AddImage(6, 25, 10421);
            this.AddImage(34, 12, 10420);
            this.AddImageTiled(94, 25, 342, 15, 10304);
            this.AddImageTiled(40, 427, 415, 16, 10304);
            this.AddImage(-10, 314, 10402);
            this.AddImage(56, 150, 10411);
            this.AddImage(155, 120, 2103);
            this.AddImage(136, 84, 96);
            // Button ID 0 is also what the client sends when a gump is closed without pressing a
            // button, so both look the same to OnResponse.
            this.AddButton(225, 390, 247, 248, 0, GumpButtonType.Reply, 0);
        }

        public override void OnResponse(NetState state, RelayInfo info)
        {
            Mobile from = state.Mobile;

            int buttonID = info.ButtonID;
        }
    }
}
