using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.TribalCouragesKillQuest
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
        /// Refusal text for players already on another quest. It stays out of the quest log.
        /// </summary>
        public override object Message { get{ return "On a quest already? That's too bad. I was hoping you could help me. Come back when you've finished your quest."; } }
        public override bool Logged { get{ return false; } }
    }
}
