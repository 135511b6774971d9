using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.GhoulishVisitorsKillQuest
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
        /// Shown instead of the offer when the player already holds another quest. The text is read
        /// once and has no objective.
        /// </summary>
        public override object Message { get{ return "Ah, I see you're busy with another quest. When you finish it, come find me."; } }
        /// <summary>
        /// False keeps this refusal out of the player's quest log, so it leaves no lasting entry.
        /// </summary>
        public override bool Logged { get{ return false; } }
    }
}
