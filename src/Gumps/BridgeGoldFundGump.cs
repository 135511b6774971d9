/*
 * Shows a player how much gold a GoldFundBridgeStone has raised and, on the donate button, moves
 * gold from the backpack into the stone's count, capped at the stone's maximum, then awards
 * Compassion. The constructor copies the stone's count and maximum into fields and keeps a
 * reference to the stone. OnResponse caps the donation against those copied values, then adds the
 * same amount to both the copy and the stone.
 */
using Server;
using Server.Network;
using Server.Gumps;
using Server.Commands;
using Server.Multis;
using Server.Targeting;
using Server.Items;

namespace Server.Gumps
{
	public class BridgeGoldFundGump : Gump
	{
		/// <summary>
		/// These values become the buttons' reply IDs, so Button1 is 1 and Button2 is 2; reordering
		/// the members changes what the client sends back.
		/// </summary>
		public enum Buttons
		{
			Button0,
			Button1,
			Button2,
		}

		private Mobile caller;
		private Mobile m_From;
		private int m_plainGoldFundCnt;
		private int m_plainGoldFundMax;
		private int plainGoldFundHue;
		private GoldFundBridgeStone m_stone;

		[Usage("CommandName")]
		[Description("Makes a call to your custom gump.")]
		public static void CommandName_OnCommand( CommandEventArgs e )
		{
			Mobile from = e.Mobile;
		}

		public BridgeGoldFundGump(GoldFundBridgeStone stone, Mobile from) : base( 0, 0 )
		{
			m_plainGoldFundCnt = stone.plainGoldFundCnt;
			m_plainGoldFundMax = stone.plainGoldFundMax;
			m_stone = stone;

			this.Closable=true;
			this.Disposable=true;
			this.Dragable=true;

			// The gold line switches to hue 152 once the copied count has reached the maximum.
			if (m_plainGoldFundCnt >= m_plainGoldFundMax)
				this.plainGoldFundHue = 152;	//green
			else
				this.plainGoldFundHue = 0;		//black

			AddPage(0);

			AddBackground(12, 15, 557, 187, 9200);

			AddImage(26, 54, 2700);

			AddLabel(26, 26, 1195, @"Help the citizens of Britannia and the town of Trinsic construct a new bridge here");

			AddItem(28, 65, 3823);

			AddLabel(81, 76, this.plainGoldFundHue, @"Gold Pieces (" + m_plainGoldFundCnt + "/" + m_plainGoldFundMax + " needed)");

            AddLabel(30, 166, 0, @"Donate Gold");

            AddLabel(271, 165, 0, @"Do Not Donate");

			AddButton(131, 164, 2151, 2151, (int)Buttons.Button1, GumpButtonType.Reply, 0);

			AddButton(366, 164, 2472, 2472, (int)Buttons.Button2, GumpButtonType.Reply, 0);
		}

		public override void OnResponse( NetState sender, RelayInfo info )
		{
			Mobile from = sender.Mobile;
			int plainGold = 0;

			// Any other button ID matches no case, and the response does nothing.
			switch ( info.ButtonID )
			{
				case (int)Buttons.Button1:
				{
					// The donation starts as every gold piece in the pack; the later branches can
					// only lower it.
					plainGold = from.Backpack.GetAmount(typeof(Gold));
					if (plainGold <= 0)
					{
						from.SendMessage(135, "Return when you have gold pieces in your pack");
						break;
					}
					else if (m_plainGoldFundCnt >= m_plainGoldFundMax)
					{
						from.SendMessage(152, "This bridge has complete gold funding");
						break;
					}
					// Caps the gift at what is still missing: with 999,990 of 1,000,000 raised and
					// 50 gold in the pack, only 10 is taken.
					if (m_plainGoldFundCnt + plainGold > m_plainGoldFundMax && m_plainGoldFundCnt < m_plainGoldFundMax)
						plainGold = m_plainGoldFundMax - m_plainGoldFundCnt;
					else if (m_plainGoldFundCnt >= m_plainGoldFundMax)
					{
						from.SendMessage(1162, "This bridge has already reached its requirement for gold funds");
						plainGold = 0;
					}

					from.Backpack.ConsumeTotal( typeof( Gold ), plainGold );
					m_plainGoldFundCnt += plainGold;
					from.SendMessage(200, "You donate " + ((plainGold > 0) ? (string.Format("{0}", plainGold)) : ("0")) + " gold pieces");
					from.CloseGump( typeof( BridgeGoldFundGump ) );
					m_stone.plainGoldFundCnt += plainGold;
					bool gainedPath = false;
					int gainedResults = 0;
					// One Compassion point per full 20 gold, by integer division: 45 gold gives 2,
					// and anything under 20 gives 0, so Award is not called.
					if (plainGold < 20)
						gainedResults = 0;
					else
						gainedResults = plainGold / 20;
					if (gainedResults != 0 && VirtueHelper.Award(from, VirtueName.Compassion, gainedResults, ref gainedPath))
					{
						if (gainedPath)
							from.SendLocalizedMessage(1053005); // You have gained a path in Compassion!
						else
							from.SendLocalizedMessage(1053002); // You have gained in Compassion!
					}

					break;
				}
				case (int)Buttons.Button2:
				{
					from.SendMessage(135, "You have chosen not to donate any gold towards the bridge construction");
					break;
				}
			}
		}
	}
}
