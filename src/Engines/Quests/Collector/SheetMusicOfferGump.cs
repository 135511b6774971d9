/*
 * Shows a non-closable offer to a CollectorQuest player. If they keep the default radio choice and
 * press the button, it takes 10 gold from their bank box to complete the sheet-music objective.
 * The constructor only lays out the frame art, localized text, two radio options and one reply
 * button. OnResponse does all the checks.
 */
using Server.Accounting;
using Server.Gumps;
using Server.Items;
using Server.Network;
using m = Server.Mobiles;

namespace Server.Engines.Quests.Collector
{
    public class SheetMusicOfferGump : BaseQuestGump
    {
		public SheetMusicOfferGump()
			: base(75, 25)
		{
			// With Closable off, the gump is answered through its reply button.
			Closable = false;

			AddImage(349, 10, 9392);
			AddImageTiled(349, 130, 100, 120, 9395);

			AddImageTiled(149, 10, 200, 140, 9391);
			AddImageTiled(149, 300, 200, 140, 9397);

			AddImage(349, 300, 9398);
			AddImage(35, 10, 9390);

			AddImageTiled(35, 150, 120, 100, 9393);
			AddImage(35, 300, 9396);

			AddHtmlLocalized(110, 60, 200, 20, 1049069, White, false, false);

			AddImage(65, 14, 10102);
			AddImageTiled(81, 14, 349, 17, 10101);
			AddImage(426, 14, 10104);

			AddImageTiled(50, 37, 400, 376, 2624);
			AddAlphaRegion(50, 37, 400, 376);

			AddImage(0, 0, 10440);

			AddImageTiled(75, 90, 200, 1, 9101);

			AddImage(75, 58, 9781);
			AddImage(380, 45, 223);

			AddHtmlLocalized(98, 140, 312, 200, 1055107, LightGreen, false, true);

			// Switch 1 starts selected and switch 0 is the alternative. Only switch 1 leads to
			// payment.
			AddRadio(85, 350, 9720, 9723, true, 1);
			AddHtmlLocalized(120, 356, 280, 20, 1014088, White, false, false);

			AddRadio(85, 385, 9720, 9723, false, 0);
			AddHtmlLocalized(120, 391, 280, 20, 1049012, White, false, false);

			AddButton(340, 390, 247, 248, 1, GumpButtonType.Reply, 0);
		}

		public override void OnResponse(Network.NetState sender, Gumps.RelayInfo info)
		{
			// Both button 1 and switch 1 must hold; the other radio choice ends the gump with no
			// effect.
			if (info.ButtonID == 1 && info.IsSwitched(1))
			{
				m.PlayerMobile from = sender.Mobile as m.PlayerMobile;

				if (from != null)
				{
					QuestSystem qs = from.Quest;

					if (qs is CollectorQuest)
					{
						FindSheetMusicObjective obj = qs.FindObjective(typeof(FindSheetMusicObjective)) as FindSheetMusicObjective;

						// An objective that is already completed is not charged again.
						if (obj != null && !obj.Completed)
						{
							// ConsumeTotal takes the gold only when the bank holds at least 10 in
							// total. If it does not, the bank is left unchanged and the player
							// gets the localized refusal.
							if (from.BankBox != null && from.BankBox.ConsumeTotal(typeof(Gold), 10))
							{
								obj.Complete();
							}
							else
							{
								from.SendLocalizedMessage(1055108);
							}
						}
					}
				}
			}
		}
    }
}
