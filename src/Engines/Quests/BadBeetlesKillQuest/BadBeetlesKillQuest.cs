/*
 * Defines the Bad Beetles quest, which is offered only to a player holding a JurosWhip, the item
 * AlchemyWoesKillQuest hands out. Accept queues AcceptConversation, whose OnRead adds the kill
 * objective for rune beetles and evil mages. When the giver sees that objective completed, it
 * queues EndConversation. EndConversation's OnRead calls GiveRewardTo, which gives a large bag of
 * treasure and completes the quest.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests.BadBeetlesKillQuest
{
    public class BadBeetlesKillQuest : QuestSystem
    {
        /// <summary>
        /// Static list of the conversation types this quest uses, returned by TypeReferenceTable.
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
        /// A single JurosWhip is required; unlike AlchemyWoesKillQuest, no RequiredItemsMessage is
        /// overridden here.
        /// </summary>
        private static RequiredItem[] m_RequiredItems = new RequiredItem[]
        {
            new RequiredItem( typeof( JurosWhip ), 1 )
        };

        public override RequiredItem[] RequiredItems
        {
            get { return m_RequiredItems; }
        }
		public override object Name
		{
			get{ return "Bad Beetles"; }
		}

        public override object OfferMessage
        { get { return "Ah, you have my brother's whip? You must know of him then, he wouldn't entrust his whip to any stranger. Perhaps he sent you to help me out? Well, I do in fact have a task for you. I keep rune beetles as pets and sell them off to tamers. Unfortunately, a group of evil mages came in and stormed my ranch! They cursed my beetles and they broke out of their pens. I tried, but I can't control them anymore. Please, kill them off before they wander off and start hurting people. Help me kill off those evil mages too, it's their fault I'm in this mess! Will you offer your assistance in helping me out of this fiasco?"; }
        }

        public override TimeSpan RestartDelay
        {
            get { return TimeSpan.Zero; }
        }

        public override bool IsTutorial { get { return false; } }
        public override int Picture { get { return 5578; } }
        
        public BadBeetlesKillQuest( PlayerMobile from, Mobile questgiver ) : base( from )
		{
		}

		public BadBeetlesKillQuest()
		{
		}

		/// <summary>
		/// Reads the version written by ChildSerialize; no other quest-specific fields are stored,
		/// so both sides must stay in step.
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

        public static void GiveRewardTo(PlayerMobile from)
        {
            // Relies on from.Quest being this quest, since qs is used for Complete after the
            // reward goes into the backpack.
            BadBeetlesKillQuest qs = from.Quest as BadBeetlesKillQuest;

            Item reward = new LargeBagOfTreasure();

            from.SendMessage("Come back any time to visit my ranch!");
            from.PlaceInBackpack(reward);

            qs.Complete();
        }
    }
}
