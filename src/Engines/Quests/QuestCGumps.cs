/*
 * Builds the quest cancel gump, the quest offer gump and a context-menu entry that runs a
 * callback. Neither gump can be closed, so the player has to answer through its two radio buttons
 * and its single reply button, which has ID 1. The offer gump calls Accept when HasRequiredItems
 * passes and Decline otherwise. The cancel gump passes the radio choice to EndCancelQuest.
 * QuestCallbackEntry holds a QuestCallback delegate and calls it on click when the delegate is not
 * null.
 */
using System;
using Server;
using Server.Items;
using Server.Gumps;
using Server.Network;
using Server.Mobiles;
using Server.ContextMenus;
using Server.Commands;

namespace Server.Engines.Quests {
    public class QuestCancelGump : BaseQuestGump
    {
    private QuestSystem m_System;

    public QuestCancelGump( QuestSystem system ) : base(120, 50)
    {
        m_System = system;

        // Not closable, so the gump can only end through the button that OnResponse handles.
        Closable = false;

        AddPage(0);

        // A tiled background under an alpha region covers the whole 348 by 262 area before the
        // frame is drawn on top of it.
        AddImageTiled(  0,   0, 348, 262, 2702 );
        AddAlphaRegion( 0,   0, 348, 262       );

        // The left, top, bottom and right edges are each drawn as an end cap, a tiled middle and
        // another end cap; four corner images follow.
        AddImage(   0,  15, 10152         );
        AddImageTiled(  0,  30,  17, 200, 10151 );
        AddImage(   0, 230, 10154         );

        AddImage(  15,   0, 10252         );
        AddImageTiled( 30,   0, 300,  17, 10250 );
        AddImage( 315,   0, 10254         );

        AddImage(  15, 244, 10252         );
        AddImageTiled( 30, 244, 300,  17, 10250 );
        AddImage( 315, 244, 10254         );

        AddImage( 330,  15, 10152         );
        AddImageTiled( 330,  30,  17, 200, 10151 );
        AddImage( 330, 230, 10154         );

        AddImage( 333,   2, 10006 );
        AddImage( 333, 248, 10006 );
        AddImage(   2, 248, 10006 );
        AddImage(   2,   2, 10006 );
        
        AddHtmlLocalized(25,  22, 200, 20, 1049000, 32000, false, false);
        AddImage(25, 40, 3007);

        // Tutorial quests show one block of text in place of the quest-name and restart-delay
        // lines.
        if (system.IsTutorial)
        {
            AddHtmlLocalized(25,  55, 300, 120, 1060836, White, false, false);
        }
        else
        {
            AddHtmlLocalized(25,  60, 300, 20, 1049001, White, false, false);
            AddImage(25, 81, 9703);
            AddHtmlObject(48, 80, 280, 20, system.Name, DarkGreen, false, false);

            AddHtmlLocalized(25, 120, 280, 20, 1049002, White, false, false);
            AddImage(25, 141, 9703);
            // Picks 1049016 when RestartDelay is below TimeSpan.MaxValue and 1049017 when it
            // equals it; both quests in this code use TimeSpan.Zero, so they get 1049016.
            AddHtmlLocalized(48, 140, 280, 20, system.RestartDelay < TimeSpan.MaxValue ? 1049016 : 1049017, DarkGreen, false, false);
        }

        // Radio switch 1 is preselected; the second radio below has switch ID 0.
        AddRadio( 25, 175, 9720, 9723, true, 1 );
        AddHtmlLocalized(60, 180, 280, 20, 1049005, White, false, false);

        AddRadio( 25, 210, 9720, 9723, false, 0 );
        AddHtmlLocalized(60, 215, 280, 20, 1049006, White, false, false);

        AddButton(265, 220, 247, 248, 1, GumpButtonType.Reply, 0);
    }

    public override void OnResponse( NetState sender, RelayInfo info )
    {
        // Only button 1 is acted on; any other response changes nothing.
        if ( info.ButtonID == 1 )
        {
        // IsSwitched(1) is true when the preselected first radio is still chosen, and that flag is
        // what EndCancelQuest receives.
        m_System.EndCancelQuest( info.IsSwitched( 1 ) );
        }
    }
    }

	public class QuestOfferGump : BaseQuestGump
	{
		private QuestSystem m_System;

		public QuestOfferGump( QuestSystem system ) : base( 75, 25 )
		{
			m_System = system;

			Closable = false;

			AddPage( 0 );

			AddImageTiled(  50,  20, 400, 400, 2624 );
			AddAlphaRegion( 50,  20, 400, 400       );

			AddImage(  90,  33, 9005             );
			AddHtmlLocalized( 130,  45, 270,  20, 1049010, White, false, false );

			AddImageTiled( 130,  65, 175,   1, 9101 );
			AddImage( 140, 110, 1209 );

            AddHtmlObject( 160, 108, 250,  20, system.Name, DarkGreen, false, false );
            // The final true adds a scrollbar, since the offer text can be longer than the
            // 200-pixel box.
            AddHtmlObject( 98,  140, 312, 200, system.OfferMessage, LightGreen, false, true );

			AddRadio(  85, 350, 9720, 9723, true, 1  );
			AddHtmlLocalized( 120, 356, 280,  20, 1049011, White, false, false );

			AddRadio(  85, 385, 9720, 9723, false, 0 );
			AddHtmlLocalized( 120, 391, 280,  20, 1049012, White, false, false );

			AddButton( 340, 390, 247, 248, 1, GumpButtonType.Reply, 0 );

			// A strip off to the left with a cool 3D effect
			AddImageTiled(  50,  29,  30, 390, 10460 );
			AddImageTiled(  34, 140,  17, 279,  9263 );
			AddImage(  48, 135, 10411                );
			AddImage( -16, 285, 10402                );
			AddImage(   0,  10, 10421                );
			AddImage(  25,   0, 10420                );

			AddImageTiled( 83,  15, 350, 15, 10250 ); // Long uni-directional part
			AddImage(  34, 419, 10306              ); // The align it correctly


			AddImage( 442, 419, 10304);
			AddImageTiled( 51, 419, 392, 17, 10101 );
			AddImageTiled( 415,  29, 44, 390, 2605 );
			AddImageTiled( 415,  29, 30, 390, 10460 );
			AddImage( 425,  0, 10441 );
			AddImage( 370,  50, 1417 );
			// The quest's own Picture is drawn over the frame image placed just before it.
			AddImage( 379,  60, system.Picture );
}

		public override void OnResponse( NetState sender, RelayInfo info )
		{
			if ( info.ButtonID == 1 )
			{
				if ( info.IsSwitched( 1 ) )
				{
					// When HasRequiredItems fails, the player only gets RequiredItemsMessage; the
					// quest is neither accepted nor declined and the gump is gone.
					if ( m_System.HasRequiredItems( m_System.From, true ) )
						m_System.Accept();
					else
						m_System.From.SendMessage( m_System.RequiredItemsMessage );
				}
				else
				{
					m_System.Decline();
				}
			}
		}
	}

	public class QuestCallbackEntry : ContextMenuEntry
	{
		private QuestCallback m_Callback;

		/// <summary>
		/// Passes a range of -1 to the ContextMenuEntry base when no range is given.
		/// </summary>
		public QuestCallbackEntry( int number, QuestCallback callback ) : this( number, -1, callback )
		{
		}

		public QuestCallbackEntry( int number, int range, QuestCallback callback ) : base( number, range )
		{
			m_Callback = callback;
		}

		public override void OnClick()
		{
			// A null callback makes the click do nothing.
			if ( m_Callback != null )
				m_Callback();
		}
	}
}
