using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.BadBeetlesKillQuest
{
    /// <summary>
    /// This conversation is bread and butter for the MLQP Quest System.  This tells the player they
    /// cannot accept the quest because they are already on a quest.  DO NOT change the level of quest
    /// restriction, as a basic rule, every quest can be taken by anybody, no matter what other quests
    /// are taken.  This quest conversation is a basic and is very reusable in other quests.
    /// </summary>
    public class DontOfferConversation : QuestConversation
    {
        /// <summary>
        /// Refusal text for players on another quest. Kept out of the log.
        /// </summary>
        public override object Message { get{ return "You're on a quest right now. I can only use your services if you're not on a quest."; } }
        public override bool Logged { get{ return false; } }
    }
}
