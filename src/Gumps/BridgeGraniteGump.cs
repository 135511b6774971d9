/*
 * Shows a GraniteBridgeStone's progress toward its plain and shadow iron granite targets and, on
 * the donate button, takes both kinds from the player's backpack, each capped separately at what
 * its own target still lacks. The constructor copies the stone's four counters and keeps the
 * stone. OnResponse computes the amounts from those copies, removes them from the pack, adds them
 * to the copies and to the stone, and awards Compassion weighted by material.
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
	public class BridgeGraniteGump : Gump
	{
		/// <summary>
		/// Member order fixes the reply IDs: Button1 (1) donates and Button2 (2) declines; any
		/// other ID matches no case in OnResponse.
		/// </summary>
		public enum Buttons
		{
			Button0,
			Button1,
			Button2,
		}
		private Mobile caller;
		private Mobile m_From;
		private int m_plainGraniteCnt;
		private int m_plainGraniteMax;
		private int m_shadowIronGraniteCnt;
		private int m_shadowIronGraniteMax;
		private int	plainGraniteHue;
		private int	shadowIronGraniteHue;
		private GraniteBridgeStone m_stone;

		[Usage("CommandName")]
		[Description("Makes a call to your custom gump.")]
		public static void CommandName_OnCommand( CommandEventArgs e )
		{
			Mobile from = e.Mobile;
		}

		public BridgeGraniteGump(GraniteBridgeStone stone, Mobile from) : base( 0, 0 )
		{
			m_plainGraniteCnt = stone.plainGraniteCnt;
			m_plainGraniteMax = stone.plainGraniteMax;
			m_shadowIronGraniteCnt = stone.shadowIronGraniteCnt;
			m_shadowIronGraniteMax = stone.shadowIronGraniteMax;
			m_stone = stone;

			this.Closable=true;
			this.Disposable=true;
			this.Dragable=true;

			// Each material line is colored on its own, so one can show hue 152 while the other
			// does not.
			if (m_plainGraniteCnt >= m_plainGraniteMax)
				this.plainGraniteHue = 152;	//green
			else
				this.plainGraniteHue = 0;		//black

			if (m_shadowIronGraniteCnt >= m_shadowIronGraniteMax)
				this.shadowIronGraniteHue = 152;	//green
			else
				this.shadowIronGraniteHue = 0;		//black

			AddPage(0);

			AddBackground(12, 15, 557, 187, 9200);

			AddImage(26, 54, 2700);

			AddLabel(26, 26, 1195, @"Help the citizens of Britannia and the town of Trinsic construct a new bridge here");

			AddItem(28, 65, 6009);

			AddLabel(81, 76, this.plainGraniteHue, @"Plain Granite (" + m_plainGraniteCnt + "/" + m_plainGraniteMax + " needed)");

			AddLabel(82, 120, this.shadowIronGraniteHue, @"Shadow Iron Granite (" + m_shadowIronGraniteCnt + "/" + m_shadowIronGraniteMax + " needed)");

			AddItem(27, 113, 6009, 2405);

            AddLabel(30, 166, 0, @"Donate Granite");

            AddLabel(271, 165, 0, @"Do Not Donate");

			AddButton(131, 164, 2151, 2151, (int)Buttons.Button1, GumpButtonType.Reply, 0);

			AddButton(366, 164, 2472, 2472, (int)Buttons.Button2, GumpButtonType.Reply, 0);
		}

		public override void OnResponse( NetState sender, RelayInfo info )
		{
			Mobile from = sender.Mobile;
			int plainGranite = 0, shadowIronGranite = 0;
			bool gainedPath = false;
			int gainedResults = 0;

			switch ( info.ButtonID )
			{
				case (int)Buttons.Button1:
				{
					plainGranite = from.Backpack.GetAmount(typeof(Granite));
					shadowIronGranite = from.Backpack.GetAmount(typeof(ShadowIronGranite));
					// Stops only if the pack holds neither kind; carrying just one kind is enough
					// to go on.
					if (plainGranite <= 0 && shadowIronGranite <= 0)
					{
						from.SendMessage(135, "Return when you have plain or shadow iron granite in your pack");
						break;
					}
					else if (m_plainGraniteCnt >= m_plainGraniteMax && m_shadowIronGraniteCnt >= m_shadowIronGraniteMax)
					{
						from.SendMessage(152, "This bridge has complete granite supplies");
						break;
					}
					// The response stops early only when both targets are met. When just one is
					// met, its else branch zeroes that amount and says so. Otherwise an overshoot
					// is trimmed to the remainder: with 480 of 500 plain granite counted and 30 in
					// the pack, 20 is donated.
					if (m_plainGraniteCnt + plainGranite > m_plainGraniteMax && m_plainGraniteCnt < m_plainGraniteMax)
						plainGranite = m_plainGraniteMax - m_plainGraniteCnt;
					else if (m_plainGraniteCnt >= m_plainGraniteMax)
					{
						from.SendMessage(1162, "This bridge has already reached its requirement for regular granite");
						plainGranite = 0;
					}

					// The same cap is applied to shadow iron granite, independent of the plain
					// result.
					if (m_shadowIronGraniteCnt + shadowIronGranite > m_shadowIronGraniteMax && m_shadowIronGraniteCnt < m_shadowIronGraniteMax)
						shadowIronGranite = m_shadowIronGraniteMax - m_shadowIronGraniteCnt;
					else if (m_shadowIronGraniteCnt >= m_shadowIronGraniteMax)
					{
						from.SendMessage(1162, "This bridge has already reached its requirement for shadow iron granite");
						shadowIronGranite = 0;
					}

					// Runs for both kinds even when one amount is zero because that material is
					// absent or already met.
					from.Backpack.ConsumeTotal( typeof( Granite ), plainGranite );
					from.Backpack.ConsumeTotal( typeof( ShadowIronGranite ), shadowIronGranite );
					m_plainGraniteCnt += plainGranite;
					m_shadowIronGraniteCnt += shadowIronGranite;
					from.SendMessage(200, "You donate " + ((plainGranite > 0) ? (string.Format("{0}", plainGranite)) : ("0")) + " regular granite and " + ((shadowIronGranite > 0) ? (string.Format("{0}", shadowIronGranite)) : ("0")) + " shadow iron granite");
					from.CloseGump( typeof( BridgeGraniteGump ) );

					m_stone.plainGraniteCnt += plainGranite;
					m_stone.shadowIronGraniteCnt += shadowIronGranite;
					gainedPath = false;
					gainedResults = 0;
					// Shadow iron is worth 50 per piece and plain 20: 3 plain and 2 shadow iron
					// give 60 + 100 = 160.
					gainedResults = plainGranite * 20 + shadowIronGranite * 50;
					// Award is attempted only when something was actually donated.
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
					from.SendMessage(135, "You have chosen not to donate any granite towards the bridge construction");
					break;
				}
			}
		}
	}
}
