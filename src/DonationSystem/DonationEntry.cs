/*
 * Records one donation, a dollar amount for an account name, and when Process is called turns it
 * into donation points on the matching account and messages the player. Processed and ProcessError
 * report the outcome, and GetID identifies the entry.
 */
using Server;
using Server.Network;
using Server.Mobiles;
using Server.Accounting;
using System.Security.Cryptography;

namespace Server.DonationSystem {
	//Stores completed donations
	public class DonationEntry {

		private int m_id;
		private string m_account;
		private int m_amount;
		private bool m_processed;
		private bool m_processerror;

		public DonationEntry(int id, string account, int amount) {
			m_id = id;
			m_account = account;
			m_amount = amount;
		}

		/// <summary>
		/// The processed flag is set before the account lookup, so a second call returns at once
		/// whether the first call succeeded or failed. Points are the amount times PointsPerDollar:
		/// 10 dollars at a rate of 100 adds 1000 points.
		/// </summary>
		public void Process() {
			if (m_processed) return;

			m_processed = true;

			IAccount worked = Accounts.GetAccount(m_account);

			if (worked != null && worked is Account) {
				//Trigger donation for given account
				//Give points				
				int points = (m_amount * DonationHandler.PointsPerDollar);
				((Account)worked).DonationPoints = ((Account)worked).DonationPoints + points;

				Debugger.Write("donationsystem", false, "Processed {0} dollars donated by {1}", new object[] { m_amount, m_account });
				((Account)worked).SendMessage(0xC8, "As a thank you for your recent monetary donation to help support the server, you have been rewarded {0} donation points", new object[] { points });
			} else {
				m_processerror = true;

				Debugger.Write("donationsystem", false, "Error processing {0} dollars donated by {1}, possible cause is the account was not found", new object[] { m_amount, m_account });

			}

		}

		public int GetID() { return m_id; }
		public bool Processed() { return m_processed; }
		public bool ProcessError() { return m_processerror; }
	}
}
