/*
 * Shows a WoodBridgeStone's plain and oak board totals against their targets and, on the donate
 * button, takes boards of both kinds from the player's backpack, each capped at its own remaining
 * need. Counts are copied from the stone when the gump is built. OnResponse caps against the
 * copies, consumes the boards, then raises both the copies and the stone's counters by the same
 * amounts before awarding Compassion.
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
	public class BridgeWoodGump : Gump
	{
		/// <summary>
		/// Member order sets the reply IDs: 1 for donating, 2 for declining; any other ID matches
		/// no case.
		/// </summary>
		public enum Buttons
		{
			Button0,
			Button1,
			Button2,
		}
		private Mobile caller;
		private Mobile m_From;
		private int m_plainWoodCnt;
		private int m_plainWoodMax;
		private int m_oakWoodCnt;
		private int m_oakWoodMax;
		private int	plainWoodHue;
		private int	oakWoodHue;
		private WoodBridgeStone m_stone;

		[Usage("CommandName")]
		[Description("Makes a call to your custom gump.")]
		public static void CommandName_OnCommand( CommandEventArgs e )
		{
			Mobile from = e.Mobile;
		}

		public BridgeWoodGump(WoodBridgeStone stone, Mobile from) : base( 0, 0 )
		{
			m_plainWoodCnt = stone.plainWoodCnt;
			m_plainWoodMax = stone.plainWoodMax;
			m_oakWoodCnt = stone.oakWoodCnt;
			m_oakWoodMax = stone.oakWoodMax;
			m_stone = stone;

			this.Closable=true;
			this.Disposable=true;
			this.Dragable=true;

			// Hue 152 marks a material whose copied count has reached its target.
			if (m_plainWoodCnt >= m_plainWoodMax)
				this.plainWoodHue = 152;	//green
			else
				this.plainWoodHue = 0;		//black

			if (m_oakWoodCnt >= m_oakWoodMax)
				this.oakWoodHue = 152;	//green
			else
				this.oakWoodHue = 0;		//black

			AddPage(0);

			AddBackground(12, 15, 557, 187, 9200);

			AddImage(26, 54, 2700);

			AddLabel(26, 26, 1195, @"Help the citizens of Britannia and the town of Trinsic construct a new bridge here");

			AddItem(28, 65, 7127);

			AddLabel(81, 76, this.plainWoodHue, @"Plain Boards (" + m_plainWoodCnt + "/" + m_plainWoodMax + " needed)");

			AddLabel(82, 120, this.oakWoodHue, @"Oak Boards (" + m_oakWoodCnt + "/" + m_oakWoodMax + " needed)");

			AddItem(27, 113, 7127, 1190);

            AddLabel(30, 166, 0, @"Donate Wood");

            AddLabel(271, 165, 0, @"Do Not Donate");

			AddButton(131, 164, 2151, 2151, (int)Buttons.Button1, GumpButtonType.Reply, 0);

			AddButton(366, 164, 2472, 2472, (int)Buttons.Button2, GumpButtonType.Reply, 0);
		}

		public override void OnResponse( NetState sender, RelayInfo info )
		{
			Mobile from = sender.Mobile;
			int plainWood = 0, oakWood = 0;
			bool gainedPath = false;
			int gainedResults = 0;

			switch ( info.ButtonID )
			{
				case (int)Buttons.Button1:
				{
					plainWood = from.Backpack.GetAmount(typeof(Board));
					oakWood = from.Backpack.GetAmount(typeof(OakBoard));
					// Only a pack with neither board type ends the donation here.
					if (plainWood <= 0 && oakWood <= 0)
					{
						from.SendMessage(135, "Return when you have plain or oak wood in your pack");
						break;
					}
					else if (m_plainWoodCnt >= m_plainWoodMax && m_oakWoodCnt >= m_oakWoodMax)
					{
						from.SendMessage(152, "This bridge has complete wood supplies");
						break;
					}
					// Example: with 4,990 of 5,000 plain boards counted and 25 boards carried, 10
					// are taken and 15 stay in the pack.
					if (m_plainWoodCnt + plainWood > m_plainWoodMax && m_plainWoodCnt < m_plainWoodMax)
						plainWood = m_plainWoodMax - m_plainWoodCnt;
					else if (m_plainWoodCnt >= m_plainWoodMax)
					{
						from.SendMessage(1162, "This bridge has already reached its requirement for regular wood");
						plainWood = 0;
					}

					// Oak boards are capped the same way against their own target, independent of
					// the plain result.
					if (m_oakWoodCnt + oakWood > m_oakWoodMax && m_oakWoodCnt < m_oakWoodMax)
						oakWood = m_oakWoodMax - m_oakWoodCnt;
					else if (m_oakWoodCnt >= m_oakWoodMax)
					{
						from.SendMessage(1162, "This bridge has already reached its requirement for oak wood");
						oakWood = 0;
					}

					// Both calls run even when an amount is zero.
					from.Backpack.ConsumeTotal( typeof( Board ), plainWood );
					from.Backpack.ConsumeTotal( typeof( OakBoard ), oakWood );
					m_plainWoodCnt += plainWood;
					m_oakWoodCnt += oakWood;
					from.SendMessage(200, "You donate " + ((plainWood > 0) ? (string.Format("{0}", plainWood)) : ("0")) + " regular wood and " + ((oakWood > 0) ? (string.Format("{0}", oakWood)) : ("0")) + " oak wood");
					from.CloseGump( typeof( BridgeWoodGump ) );

					// The stone receives the same capped amounts, so its totals go out through its
					// own Serialize.
					m_stone.plainWoodCnt += plainWood;
					m_stone.oakWoodCnt += oakWood;
					gainedPath = false;
					gainedResults = 0;
					// Oak is worth 5 per board and plain 2: 100 plain and 10 oak give 200 + 50 =
					// 250 points.
					gainedResults = plainWood * 2 + oakWood * 5;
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
					from.SendMessage(135, "You have chosen not to donate any wood towards the bridge construction");
					break;
				}
			}
		}
	}
}
