/*
 * An invulnerable, stationary sheriff NPC who runs the smuggler quest. His context menu shows the
 * SmugglerQuestGump. Dropping a single StolenReleasePapers on him deletes it and pays gold, with a
 * small chance of an extra deed. He carries an unmovable backpack of gold and saves only a version
 * number.
 */
using System;
using System.Collections.Generic;
using Server.ContextMenus;
using Server.Gumps;
using Server.Items;
using Server.Network;
using Server.Targeting;

namespace Server.Mobiles
{
    [CorpseName("Lord Sawyer's Corpse")]
    public class Sawyer : Mobile
    {
        public virtual bool IsInvulnerable { get { return true; } }

        [Constructable]
        public Sawyer()
            : base()
        {
            InitStats(31, 41, 51);

            Name = "Lord Sawyer";
            Title = "the Sheriff of Malas";
            Body = 400;
            Hue = Utility.RandomSkinHue();

            Utility.AssignRandomHair(this);

            AddItem(new Robe(Utility.RandomBlueHue()));
            AddItem(new ThighBoots(Utility.RandomBlueHue()));
            AddItem(new Cloak(Utility.RandomBlueHue()));

            // Blessed and CantWalk keep him from being harmed or leaving his post.
            Blessed = true;

            CantWalk = true;

			Container pack = new Backpack();
			// Gold(250, 300) holds a random amount in that range. Making the pack unmovable keeps
			// it on him.
			pack.DropItem( new Gold( 250, 300 ) );
			pack.Movable = false;
			AddItem( pack );
        }

		public class SawyerEntry : ContextMenuEntry
		{
			private Mobile m_Mobile;
			private Mobile m_Giver;

			/// <summary>
			/// The second base argument is the entry's range, so it works only within 3 tiles.
			/// </summary>
			public SawyerEntry( Mobile from, Mobile giver )
				: base( 6146, 3)
			{
				m_Mobile = from;
				m_Giver = giver;
			}
			public override void OnClick()
			{
			    if (!(m_Mobile is PlayerMobile))
					return;

					PlayerMobile mobile = (PlayerMobile)m_Mobile;

				    // HasGump stops a second copy from opening if the player clicks the entry
				    // again while one is open.
				    if (!mobile.HasGump(typeof(SmugglerQuestGump)))
				        mobile.SendGump(new SmugglerQuestGump(mobile));
			}
		}
		
		public override void GetContextMenuEntries( Mobile from, List<ContextMenuEntry> list )
		{
			base.GetContextMenuEntries( from, list );

			list.Add( new SawyerEntry( from, this ) );
		}

        public Sawyer(Serial serial)
            : base(serial)
        {
        }



        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();
        }

        public override bool OnDragDrop(Mobile from, Item dropped)
        {
            if (from is PlayerMobile)
            {
                if (dropped is StolenReleasePapers )
                {
                    // Any Amount other than 1 is refused. Returning false leaves the item with the
                    // player.
                    if (dropped.Amount != 1)
                    {
                        PrivateOverheadMessage(MessageType.Regular, 0x481, false, "That's not what I wanted!", ((PlayerMobile)from).NetState);
                        return false;
                    }

                    // The paper is deleted before the payout, so each paper pays only once.
                    dropped.Delete();

                    ((PlayerMobile)from).AddToBackpack(new Gold(1000 + Utility.Random(4001)));

                    // Gold is 1000 to 5000, since Random(4001) yields 0 to 4000. The deed rolls
                    // are separate: an artifact deed 1.5% of the time, and otherwise a fresh 5%
                    // roll for a skill deed, about 4.9% overall (0.985 × 0.05). At most one deed
                    // is given.
                    if (Utility.RandomDouble() < 0.015)
                    {
                        ((PlayerMobile)from).AddToBackpack(new randomartydeed());
                    }
                    else if (Utility.RandomDouble() < 0.05)
                    {
                        ((PlayerMobile)from).AddToBackpack(new skilldeed());
                    }

                    PrivateOverheadMessage(MessageType.Regular, 0x481, false, "I thank you kindly and as promised here is your reward", ((PlayerMobile)from).NetState);

                    return true;
                }
                else
                {
                    PrivateOverheadMessage(MessageType.Regular, 0x481, false, "I have no need for this...", ((PlayerMobile)from).NetState);
                }
            }
            // Non-players, and any item that is not the papers, get false so the drop is rejected.
            return false;
        }


    }
}
