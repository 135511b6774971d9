/*
 * Defines the Alchemy Woes quest, which needs one DesertHerb before it can be offered. Accepting
 * it queues an AcceptConversation. The quest giver in this namespace queues EndConversation once
 * the quest's KillObjective is completed. GiveRewardTo then gives a small treasure bag and a
 * JurosWhip and completes the quest. The herb comes from the Cold Warning reward and the whip is
 * the required item of Bad Beetles, so these three quests form a chain.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests.AlchemyWoesKillQuest
{
    public class AlchemyWoesKillQuest : QuestSystem
    {
        /// <summary>
        /// Static list of the three conversation types this quest uses, shared by every instance
        /// and returned by TypeReferenceTable.
        /// </summary>
        private static Type[] m_TypeReferenceTable = new Type[]
		{
			typeof( DontOfferConversation ),
			typeof (AcceptConversation),
			typeof( EndConversation )
		};

		public override Type[] TypeReferenceTable
		{
			get
			{
				return m_TypeReferenceTable;
			}
        }
        /// <summary>
        /// One DesertHerb is the only required item; ColdWarningKillQuest.GiveRewardTo is where a
        /// player gets one.
        /// </summary>
        private static RequiredItem[] m_RequiredItems = new RequiredItem[]
        {
            new RequiredItem( typeof( DesertHerb ), 1 )
        };

        public override RequiredItem[] RequiredItems
        {
            get { return m_RequiredItems; }
        }
        public override string RequiredItemsMessage
        {
            get { return "I need a desert herb. If you find one, please bring it to me"; }
        }

        public override object Name
		{
			get{ return "Alchemy Woes"; }
		}

		public override object OfferMessage
		{			get{ return "Oh! I see you have a desert herb. It's just what I've been looking for! Perhaps you can help me out with something else, being so kind as to bring me a desert herb. I need to get back to my house which resides passed the Hotaka Plains. Unfortunately, a bunch of elite ninjas have been roaming the plains lately and last time I got attacked. Can you go to the plains and kill them off? If you don't kill them off, I'll have to wait for a friend to escort me. I can pay you for your services. Will you help me? "; }
		}

		public override TimeSpan RestartDelay
		{
			get { return TimeSpan.Zero; }
		}

		public override bool IsTutorial{ get{ return false; } }
        public override int Picture { get { return 5578; } }

        public AlchemyWoesKillQuest( PlayerMobile from, Mobile questgiver ) : base( from )
		{
		}

		public AlchemyWoesKillQuest()
		{
		}

		/// <summary>
		/// Reads back the single version number ChildSerialize writes; the two methods must change
		/// together if quest fields are added.
		/// </summary>
		public override void ChildDeserialize( GenericReader reader )
		{
			int version = reader.ReadEncodedInt();
		}

		public override void ChildSerialize( GenericWriter writer )
		{
			writer.WriteEncodedInt( 0 );
		}
        public override void Accept()
        {
            base.Accept();
            AddConversation(new AcceptConversation());
        }

        /// <summary>
        /// Expects from.Quest to be this quest, because the cast result is used for Complete after
        /// the message is sent and both items are placed.
        /// </summary>
        public static void GiveRewardTo(PlayerMobile from)
        {
            AlchemyWoesKillQuest qs = from.Quest as AlchemyWoesKillQuest;
            Item loot = new SmallBagOfTreasure();
            Item reward = new JurosWhip();
            
            from.SendMessage("Thanks again for your help!");
            from.PlaceInBackpack(loot);
            from.PlaceInBackpack(reward);

            qs.Complete();
        }
    }
}
