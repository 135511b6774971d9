/*
 * Turns rows of a donate database table into account points and lets players spend those points on
 * items. DonationHandler.Initialize starts a repeating timer; each tick first marks the entries
 * loaded on the previous tick as processed, then loads the rows still eligible, then calls Process
 * on each loaded DonationEntry. The loaded list, the list of rows whose update failed and the
 * PendingDonations flag are static state shared by these calls. DonationItem describes one item
 * for sale; TryGiveItem reads the buyer's points through DonationHandler.GetPoints, creates the
 * item by reflection, deducts the price and hands it over.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Server.Accounting;
using Server.Gumps;
using Server.DataStorage;


#region DonationItem
namespace Server.DonationSystem
{
    public class DonationItem
    {

        private string m_name;
        private Type m_type;
        private int m_price;
        private int m_hue;

        public string Name
        {
            get
            {
                return this.m_name;
            }
        }

        public Type Type
        {
            get
            {
                return this.m_type;
            }
        }
        public int Price
        {
            get
            {
                return this.m_price;
            }
        }
        public int ItemID
        {
            get
            {
                return this.m_itemid;
            }
        }
        public int Hue
        {
            get
            {
                return this.m_hue;
            }
        }
        public int Amount
        {
            get
            {
                return this.m_amount;
            }
        }
        /// <summary>
        /// All three constructors chain to the six-argument one, which assigns both fields, so
        /// these initial values are replaced.
        /// </summary>
        private int m_itemid = 0x232A;
        private int m_amount = 1;

        public DonationItem(string name, Type type, int price, int itemid, int hue, int amount)
        {
            this.m_name = name;
            this.m_type = type;
            this.m_price = price;
            this.m_itemid = itemid;
            this.m_hue = hue;
            this.m_amount = amount;

        }
        public DonationItem(string name, Type type, int price, int itemid, int hue)
            : this(name, type, price, itemid, hue, 1)
        {
        }
        /// <summary>
        /// Hue 0 and amount 1.
        /// </summary>
        public DonationItem(string name, Type type, int price, int itemid)
            : this(name, type, price, itemid, 0, 1)
        {
        }

        /// <summary>
        /// Creates the item through the type's parameterless constructor and deducts the price only
        /// after creation succeeds, so a type whose constructor throws costs the player nothing.
        /// </summary>
        public void TryGiveItem(Mobile to)
        {
            // Only accounts of type Account carry DonationPoints; any other account type returns
            // with no message.
            if (to.Account == null || (to.Account as Account) == null)
                return;

            if (DonationHandler.GetPoints(to) < this.m_price)
            {
                to.SendMessage("Sorry, you do not have enough points for this item");
                return;
            }

            Item item = null;

            try
            {
                item = Activator.CreateInstance(m_type) as Item;
            }
            catch
            {
                to.SendMessage("Error creating item");
                return;
            }

            (to.Account as Account).DonationPoints -= this.m_price;

            // Amount means something different for each type. For a BankCheck it is the worth, for
            // a skilldeed the SkillBonus, for the two tools UsesRemaining, and otherwise the stack
            // size; ethereal mounts ignore it and are flagged instead. For example, amount 5000 on
            // a BankCheck gives one check worth 5000.
            if (item is Mobiles.EtherealMount)
            {
                ((Mobiles.EtherealMount)item).IsDonationItem = true;
            }
            else if (item is Items.BankCheck)
            {
                ((Items.BankCheck)item).Worth = this.m_amount;
            }
            else if (item is Items.skilldeed)
            {
                ((Items.skilldeed)item).SkillBonus = this.m_amount;
            }
            else if (item is Items.GargoylesPickaxe)
            {
                ((Items.GargoylesPickaxe)item).UsesRemaining = this.m_amount;
            }
            else if (item is Items.ReapersAxe)
            {
                ((Items.ReapersAxe)item).UsesRemaining = this.m_amount;
            }
            else
                item.Amount = this.m_amount;

            to.GiveItem(item);

            to.SendMessage(200, "You are given: {0}", this.m_name);
        }
    }
    #endregion

    #region DonationHandler
    public class DonationHandler
    {
        /// <summary>
        /// Fixed rate, so a 25-dollar donation is 2500 points wherever this rate is applied.
        /// </summary>
        public static int PointsPerDollar
        {
            get
            {
                return 100;
            }
        }

        #region DonationEntries

        /// <summary>
        /// Polls the donate table: last poll's entries are marked, new ones loaded, then credited.
        /// </summary>
        public static void Initialize()
        {
            // The first run is 10 seconds after startup, then every 10 seconds. Marking runs
            // before processing, so a row is marked only on the tick after Process ran on it.
            Timer.DelayCall(TimeSpan.FromSeconds(10.0), TimeSpan.FromSeconds(10.0), delegate
            {
                HandlePendingDonationEntry();
                HandleDonationEntry();
            });
        }

        /// <summary>
        /// Not changed when a poll stops early on a lost connection or a failed SELECT, so it keeps
        /// its last value.
        /// </summary>
        private static bool m_PendingDonations = false;

        public static bool PendingDonations
        {
            get
            {
                return m_PendingDonations;
            }
        }

        /// <summary>
        /// Entries loaded this tick; Process runs on them in the same tick, and they are marked at
        /// the start of the next.
        /// </summary>
        private static List<DonationEntry> m_PendingDonationEntries = new List<DonationEntry>();

        /// <summary>
        /// Processed entries whose row could not yet be marked in the table.
        /// </summary>
        private static List<DonationEntry> m_UnmarkedEntries = new List<DonationEntry>();

        /// <summary>
        /// Runs in two passes. First it marks last poll's entries as processed in the table, using
        /// each entry's error result. Then it reloads the rows that can be processed and have not
        /// been. The list is cleared between the passes; entries whose update fails are kept, written
        /// back on later calls, and their rows are not reloaded meanwhile.
        /// </summary>
        public static void HandlePendingDonationEntry()
        {
            // Without a connection the list is left as it is, and HandleDonationEntry still runs
            // on it this tick.
            if (SqlStorageSystem.LostCon)
            {
                return;
            }

            // Earlier failures are retried together with last tick's entries; clearing first lets
            // the list refill with only this round's failures.
            List<DonationEntry> toMark = new List<DonationEntry>(m_UnmarkedEntries);
            toMark.AddRange(m_PendingDonationEntries);
            m_UnmarkedEntries.Clear();

            foreach (DonationEntry e in toMark)
            {
                bool err = e.ProcessError();
                // Setting d_processed=1 stops the SELECT below from returning the row again.
                bool b = SqlStorageSystem.Connector.Query(string.Format("UPDATE donate set d_processed=1, d_status='{0}' WHERE d_id={1}", err ? "Processed Err" : "Processed", e.GetID()));
                if (!b)
                    m_UnmarkedEntries.Add(e);
            }

            m_PendingDonationEntries.Clear();

            Debugger.Write("donationsystem", false, "Checking for pending donation entries...");

            bool qr = SqlStorageSystem.Connector.Query("SELECT d_id,d_uoaccount,d_amount FROM donate WHERE d_canbeprocessed=1 AND d_processed=0;");

            // On a failed query the list is already empty, so HandleDonationEntry does nothing
            // this tick.
            if (!qr)
                return;

            while (SqlStorageSystem.Connector.Reader != null && SqlStorageSystem.Connector.Reader.Read())
            {
                int id = SqlStorageSystem.Connector.Reader.GetInt32(0);
                // A row whose mark failed is still unprocessed in the table; skipping it keeps
                // Process from running on it a second time.
                if (m_UnmarkedEntries.Exists(delegate(DonationEntry u) { return u.GetID() == id; }))
                    continue;

                m_PendingDonationEntries.Add(new DonationEntry(
                    id,
                    SqlStorageSystem.Connector.Reader.GetString(1),
                    SqlStorageSystem.Connector.Reader.GetInt32(2)));
            }

            Debugger.Write("donationsystem", false, "{0} donation entries pending.", m_PendingDonationEntries.Count);

            if (m_PendingDonationEntries.Count > 0)
            {
                m_PendingDonations = true;
            }
            else
            {
                m_PendingDonations = false;
            }
        }

        public static void HandleDonationEntry()
        {
            if (m_PendingDonationEntries.Count == 0)
            {
                return;
            }

            Debugger.Write("donationsystem", false, "Handling donation entries...");

            foreach (DonationEntry entry in m_PendingDonationEntries)
            {
                entry.Process();
            }
        }
        #endregion

        /// <summary>
        /// Returns 0 when there is no account or it is not an Account, so TryGiveItem treats such
        /// players as having no points.
        /// </summary>
        public static int GetPoints(Mobile from)
        {
            if (from.Account == null)
            {
                return 0;
            }

            if (from.Account is Account)
            {
                return ((Account)from.Account).DonationPoints;
            }

            return 0;
        }
    }
    #endregion
}
