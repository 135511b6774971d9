/*
 * Builds the donation gump in one of two sections: a start page and a multi-page reward list drawn
 * from a shared static catalogue. On the start page, one button opens the donation page in the
 * player's browser and the other reopens the gump on the reward list. Choosing a reward opens a
 * confirmation gump, whose Confirm passes the chosen catalogue entry to TryGiveItem. The
 * constructor lays out the common frame and then dispatches on the section number. OnResponse
 * reads that number again to decide what the pressed button means.
 */
using System;
using System.Collections.Generic;
using Server.Network;
using Server.Items;
using Server.Mobiles;
using Server.Gumps;

namespace Server.DonationSystem
{
    public class DonationGump : Gump
    {
        /// <summary>
        /// The player the gump was built for. Their point balance sets the cost colours, and their
        /// account name goes into the browser link.
        /// </summary>
        private Mobile m_Owner;
        /// <summary>
        /// Section number given to the constructor: 0 for the start page, 1 for rewards. OnResponse
        /// uses it to tell which button layout a reply belongs to.
        /// </summary>
        private int m_Section;
        /// <summary>
        /// Shared by every gump instance. Reply button IDs are 100 plus an index into this list, so
        /// its order ties each button to its reward.
        /// </summary>
        private static List<DonationItem> m_Items = new List<DonationItem>();
        /// <summary>
        /// The next catalogue position to draw. DisplayRewardPage advances it as it places entries.
        /// </summary>
        private int m_Index;
        /// <summary>
        /// Number of the gump page that DisplayRewardPage will add next. Reward pages start at 1
        /// because page 0 holds the shared frame.
        /// </summary>
        private int m_Page;
        private int m_Max;

        public enum Section
        {
            StartPage,
            Rewards,
        }

        /// <summary>
        /// Reply IDs for the start page: Rewards (1) and Status (2) are the two that OnResponse
        /// handles. Next is used only on client-side page buttons, which send no reply.
        /// </summary>
        private enum Buttons
        {
            Close,
            Rewards,
            Status,
            Next,
        }

        /// <summary>
        /// Fills the static catalogue. InitList only appends, so each call adds another full copy
        /// of the entries.
        /// </summary>
        public static void Initialize()
        {
            InitList();
        }

        public DonationGump(Mobile from, int section)
            : base(250, 50)
        {
            m_Owner = from;

            this.Closable = true;
            this.Disposable = true;
            this.Dragable = true;
            this.Resizable = false;

            // Page 0 is drawn behind every other page, so the frame and title placed here show on
            // each reward page.
            AddPage(0);

            AddImage(0, 0, 0x1F40);
            AddImageTiled(20, 37, 300, 308, 0x1F42); ;
            AddImage(20, 325, 0x1F43);
            AddImage(35, 8, 0x39);
            AddImageTiled(65, 8, 257, 10, 0x3A);
            AddImage(290, 8, 0x3B);
            AddImage(32, 33, 0x2635);
            AddImageTiled(70, 55, 230, 2, 0x23C5);

            AddHtml(70, 35, 270, 20, "Server Donation System", false, false);

            m_Index = 0;

            // A new instance starts with m_Page at 0, so the first reward page becomes page 1.
            if (m_Page == 0)
                m_Page = 1;

            m_Section = section;

            switch ((Section)m_Section)
            {
                case Section.StartPage: DisplayStartPage(); break;
                case Section.Rewards:
                    // Each call places up to four entries and advances m_Index, so the loop adds
                    // one page per group of four. It adds no page when the catalogue is empty.
                    while (m_Index < m_Items.Count)
                    {
                        DisplayRewardPage();
                    }
                    break;
            }
        }

        /// <summary>
        /// Entries appear in the gump in the order they are added here, four per page.
        /// </summary>
        private static void InitList() {
            //Skill Gain Deeds
            m_Items.Add(new DonationItem("Skill Gain Deed - 20pts", typeof(skilldeed), 250, 0x14F0, 0x103, 20));
            m_Items.Add(new DonationItem("Skill Gain Deed - 120pts", typeof(skilldeed), 1000, 0x14F0, 0x103, 120));
            m_Items.Add(new DonationItem("Skill Gain Deed - 500pts", typeof(skilldeed), 2000, 0x14F0, 0x103, 500));
            m_Items.Add(new DonationItem("Skill Gain Deed - 720pts", typeof(skilldeed), 3500, 0x14F0, 0x103, 720));

            //Soulstone Fragments and Soulstone
            m_Items.Add(new DonationItem("5 Charge Soulstone Fragment", typeof(SoulstoneFragment), 500, 0x2AA3));
            m_Items.Add(new DonationItem("Soulstone", typeof(SoulStone), 2500, 0x2AA3));

            //Pet Bonding Deed
            m_Items.Add(new DonationItem("Pet Bonding Deed", typeof(PetBondingDeed), 500, 0x14F0, 0x23C, 1));

            //Bank Cheques
            m_Items.Add(new DonationItem("100k gold", typeof(BankCheck), 100, 0x14F0, 0x34, 100000));
            m_Items.Add(new DonationItem("1 Million Gold", typeof(BankCheck), 700, 0x14F0, 0x34, 1000000));
            m_Items.Add(new DonationItem("3 Million Gold", typeof(BankCheck), 1500, 0x14F0, 0x34, 3000000));

            //Pickaxes
            m_Items.Add(new DonationItem("Gargoyle Pickaxe - 100 uses", typeof(GargoylesPickaxe), 30, 0xE86, 0x973, 100));
            m_Items.Add(new DonationItem("Gargoyle Pickaxe - 1000 uses", typeof(GargoylesPickaxe), 350, 0xE86, 0x973, 1000));

            //Axes
            m_Items.Add(new DonationItem("Reaper's axe - 100 uses", typeof(ReapersAxe), 30, 0xF49, 0x973, 100));
            m_Items.Add(new DonationItem("Reaper's axe - 1000 uses", typeof(ReapersAxe), 350, 0xF49, 0x973, 1000));

            //Mounts
            m_Items.Add(new DonationItem("Ethereal Beetle", typeof(EtherealBeetle), 1000, 0x260F));
            m_Items.Add(new DonationItem("Ethereal Charger", typeof(EtherealCharger), 1000, 0x2D9C));
            m_Items.Add(new DonationItem("Ethereal Cusidhe", typeof(EtherealCusidhe), 1000, 0x2D96));
            m_Items.Add(new DonationItem("Ethereal Hiryu", typeof(EtherealHiryu), 1000, 0x276A));
            m_Items.Add(new DonationItem("Ethereal Horse", typeof(EtherealHorse), 1000, 0x20DD));
            m_Items.Add(new DonationItem("Ethereal Kirin", typeof(EtherealKirin), 1000, 0x25A0));
            m_Items.Add(new DonationItem("Ethereal Llama ", typeof(EtherealLlama), 1000, 0x20F6));
            m_Items.Add(new DonationItem("Ethereal Ostard", typeof(EtherealOstard), 1000, 0x2135));
            m_Items.Add(new DonationItem("Ethereal Polar Bear", typeof(EtherealPolarBear), 1000, 0x20E1));
            m_Items.Add(new DonationItem("Ethereal Reptalon", typeof(EtherealReptalon), 1000, 0x2D95));
            m_Items.Add(new DonationItem("Ethereal Ridgeback", typeof(EtherealRidgeback), 1000, 0x2615));
            m_Items.Add(new DonationItem("Ethereal Swamp Dragon", typeof(EtherealSwampDragon), 1000, 0x2619));
            m_Items.Add(new DonationItem("Ethereal Unicorn", typeof(EtherealUnicorn), 1000, 0x25CE));
            m_Items.Add(new DonationItem("Ethereal Zostrich", typeof(EtherealZostrich), 1000, 0x2136));
            m_Items.Add(new DonationItem("Ethereal Sea Horse", typeof(EtherealSeahorse), 2000, 0x25BA));

            //Special Weapons
            m_Items.Add(new DonationItem("Shamino's Best Crossbow", typeof(ShaminoCrossbow), 2000, 0x26C3, 0x504, 1));
            m_Items.Add(new DonationItem("The Holy Sword", typeof(HolySword), 2000, 0xF61, 0x482, 1));

            //Special Armor
            m_Items.Add(new DonationItem("Ancient Samurai Helm", typeof(SamuraiHelm), 2500, 0x236C, 0, 1));
            m_Items.Add(new DonationItem("Royal Leggings of Embers", typeof(LeggingsOfEmbers), 3000, 0x1411, 44, 1));


            //Furniture Deeds/Items

            //Evil Furniture
            m_Items.Add(new DonationItem("Evil Furniture", typeof(EvilFurnitureDeed), 1000, 0x2A58));

            //Rose of Trinsic
            m_Items.Add(new DonationItem("Rose of Trinsic", typeof(RoseOfTrinsic), 1000, 0x234D));

            //Beds
            m_Items.Add(new DonationItem("Bed of Nails", typeof(BedOfNailsDeed), 1500, 0x2A82));

            //Paintings
            m_Items.Add(new DonationItem("Evil Painting", typeof(EvilPaintingDeed), 1500, 0x2A65));

            //Mirrors
            m_Items.Add(new DonationItem("Haunted Mirror", typeof(HauntedMirrorDeed), 1500, 0x2A7B));

            //Misc
            m_Items.Add(new DonationItem("Mounted pixie", typeof(MountedPixieDeed), 1500, 0x2A75));
            m_Items.Add(new DonationItem("Sacrificial Altar", typeof(SacrificialAltarDeed), 1500, 0x2A9D));
            m_Items.Add(new DonationItem("Tapestry of Sosaria", typeof(TapestryOfSosaria), 1500, 0x234F));

            //Including these for sale because their visual effects are way cools.
            m_Items.Add(new DonationItem("Hearth Of Home Fire", typeof(HearthOfHomeFire), 2000, 0x14F0));
            m_Items.Add(new DonationItem("Portable Anvil", typeof(PortableAnvil), 2500, 0xFAF));
            m_Items.Add(new DonationItem("Portable forge", typeof(PortableForge), 2500, 0xFB1));
        }
        /// <summary>
        /// Button 1 opens the donation page in the browser, and button 2 reopens the gump on the
        /// reward section; OnResponse carries out both.
        /// </summary>
        public void DisplayStartPage()
        {
            AddHtml(50, 66, 260, 300, "This system will allow you to make a (real life) monetary donation to help support the server.  In return, we will give you donation points, which can be used to purchase various special items here.\n\nNote: Reward item pictures may differ from actual item.\n\nNote: $1 = " + DonationHandler.PointsPerDollar + " points", false, false);

            AddButton(45, 266, 0x15E1, 0x15E5, (int)Buttons.Rewards, GumpButtonType.Reply, 0);
            AddLabel(60, 264, 0, "Donate now (will open your browser)");

            AddButton(45, 286, 0x15E1, 0x15E5, (int)Buttons.Status, GumpButtonType.Reply, 0);
            AddLabel(60, 284, 0, "Spend donation points");
        }
        /// <summary>
        /// Adds one gump page showing the player's point balance and the next four catalogue
        /// entries. Each entry's button ID is 100 plus its catalogue index. With five entries, the
        /// first call fills page 1 with entries 0 to 3 and adds a forward button to page 2. The
        /// second call fills page 2 with entry 4 and adds a back button to page 1, but no forward
        /// button.
        /// </summary>
        public void DisplayRewardPage()
        {
            // Read once per page, so a balance change while the gump is open is not shown.
            int Points = DonationHandler.GetPoints(m_Owner);
            AddPage(m_Page);

            AddHtmlLocalized(50, 65, 150, 20, 1072843, 1, false, false);
            AddLabel(230, 65, 100, Points.ToString());
            AddImageTiled(35, 85, 270, 2, 0x24EE); // Divider
            AddHtmlLocalized(35, 90, 270, 20, 1072844, 1, false, false);

            for (int i = 0; i < 4; i++)
            {
                if (m_Index >= m_Items.Count)
                    break;

                AddButton(30, 110 + (i * 50), 0x834, 0x835, (int)(m_Index + 100), GumpButtonType.Reply, 0);
                AddItem(40, 100 + (i * 50), m_Items[m_Index].ItemID, m_Items[m_Index].Hue);
                AddLabel(120, 110 + (i * 50), 100, m_Items[m_Index].Name);
                // The cost line uses one hue when the price exceeds the balance and another when
                // the player can afford it.
                AddLabel(120, 125 + (i * 50), (m_Items[m_Index].Price > Points ? 42 : 61), "Cost: " + m_Items[m_Index].Price.ToString() + " Points");

                m_Index++;
            }

            if (m_Page > 1)
            {
                // Page-type buttons switch pages inside the client without sending a reply to the
                // server.
                AddButton(150, 335, 0x15E2, 0x15E6, (int)Buttons.Next, GumpButtonType.Page, m_Page - 1);
                AddHtmlLocalized(170, 335, 60, 20, 1074880, 1, false, false);
            }
            // Incremented before the forward button is added, so that button targets the page the
            // next call will create.
            m_Page += 1;
            if (m_Index < m_Items.Count)
            {
                AddButton(300, 335, 0x15E1, 0x15E5, (int)Buttons.Next, GumpButtonType.Page, m_Page);
                AddHtmlLocalized(240, 335, 60, 20, 1072854, 1, false, false);
            }
        }
        /// <summary>
        /// Interprets the reply by the section this gump was built with. Button 0, and any ID not
        /// listed, matches no case, so the gump simply closes.
        /// </summary>
        public override void OnResponse(NetState state, RelayInfo info)
        {
            switch ((Section)m_Section)
            {
                case Section.StartPage:
            switch (info.ButtonID)
            {
                case 1:
                            // Checked before the username is read, because it is appended to the
                            // browser link as a query value.
                            if (m_Owner.Account == null)
                            {
                                m_Owner.SendMessage("Fatal error: Account is null!");
                                return;
                            }
                            m_Owner.Send(new LaunchBrowser("http://donate.dorrivia.com/index.php?uoaccount=" + m_Owner.Account.Username));
                            break;
                case 2:
                            // Builds a fresh gump on the reward section instead of changing this
                            // one.
                            m_Owner.SendGump(new DonationGump(m_Owner, 1));
                            break;
            }
                break;

                case Section.Rewards:
                    // The range check keeps the index inside the catalogue after the 100 offset is
                    // subtracted.
                    if (info.ButtonID >= 100 && info.ButtonID < 100 + m_Items.Count)
                    {
                        // Closing any confirmation already open leaves at most one per player.
                        m_Owner.CloseGump(typeof(ConfirmRewardGump));
                        m_Owner.SendGump( new ConfirmRewardGump( m_Items[info.ButtonID - 100] ) );
                    }

                    break;
            }
        }

        /// <summary>
        /// Confirmation for a single catalogue entry, showing the item picture and a license
        /// notice. Only confirming triggers any action.
        /// </summary>
        public class ConfirmRewardGump : BaseConfirmGump
        {
            private DonationItem m_Item;

            public override int TitleNumber { get { return 1074974; } }
            public override int LabelNumber { get { return 1074975; } }

            public ConfirmRewardGump(DonationItem item)
            {
                m_Item = item;

                if (m_Item != null)
                {
                    AddItem(15, 75, m_Item.ItemID, m_Item.Hue);
                }
                AddHtml(15, 130, 300, 45, "<font color=\"#ffffff\">Please ensure you agree to the terms of the <a href=\"http://donate.dorrivia.com/eula.php\">license agreement</a> before continuing.</font>", true, false);
            }

            /// <summary>
            /// Delivery is left entirely to the entry's TryGiveItem; this gump makes no point check
            /// of its own.
            /// </summary>
            public override void Confirm(Mobile from)
            {
                m_Item.TryGiveItem(from);
            }
        }
    }
}
