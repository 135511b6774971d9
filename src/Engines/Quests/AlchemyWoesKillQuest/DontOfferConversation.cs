using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.AlchemyWoesKillQuest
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
        /// Shown when another quest is active. Not logged.
        /// </summary>
        public override object Message { get{ return "You should finish your other quest first before talking to me."; } }
        public override bool Logged { get{ return false; } }
    }
}
