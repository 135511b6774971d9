/*
 * Defines A Cold Warning, the first step of the chain: it has no RequiredItems override, and its
 * reward includes the DesertHerb that AlchemyWoesKillQuest requires. Accept queues
 * AcceptConversation, which adds a kill objective for winter reapers. The giver queues
 * EndConversation once that objective is completed, and its OnRead calls GiveRewardTo.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests.ColdWarningKillQuest
{
    public class ColdWarningKillQuest : QuestSystem
    {
        /// <summary>
        /// Static conversation type list returned by TypeReferenceTable.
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

        public override object Name
        {
            get{ return "A Cold Warning"; }
        }

        public override object OfferMessage
        {                       get{ return "Hey you! Think you can help me out? A bunch of reapers have invaded the winter spur and I need somebody to take them out. There's a special herb I need to collect there and those reapers won't let me anywhere near it! Will you help kill them for me?"; }
        }

        public override TimeSpan RestartDelay
        {
            get { return TimeSpan.Zero; }
        }

        public override bool IsTutorial{ get{ return false; } }
        public override int Picture { get { return 5578; } }

        public ColdWarningKillQuest( PlayerMobile from, Mobile questgiver ) : base( from )
        {
        }

        public ColdWarningKillQuest()
        {
        }

        /// <summary>
        /// Only a version number is stored; it is read here and not otherwise used.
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
        /// Gives a medium treasure bag and one DesertHerb, then calls Complete on the player's
        /// quest, which must be this quest type for the cast to yield it.
        /// </summary>
        public static void GiveRewardTo(PlayerMobile from)
        {
            ColdWarningKillQuest qs = from.Quest as ColdWarningKillQuest;
            Item loot = new MediumBagOfTreasure();
            Item reward = new DesertHerb();
            
            from.SendMessage("Thanks again for your help!");
            from.PlaceInBackpack(loot);
            from.PlaceInBackpack(reward);

            qs.Complete();
        }
    }
}
