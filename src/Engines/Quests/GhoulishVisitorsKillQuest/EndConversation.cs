using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.GhoulishVisitorsKillQuest
{
    /// <summary>
    /// This is displayed when the player has solved the quest and returns to the questgiver.
    /// </summary>
    public class EndConversation : QuestConversation
    {
        public override object Message{ get{ return "Thanks a lot! Now I can finally calm down my horses. Here, take this bag of treasure as a reward."; } }

        public override void OnRead()
        {
            // The reward and quest completion both happen inside GiveRewardTo, for the player who
            // owns this quest system.
            GhoulishVisitorsKillQuest.GiveRewardTo( this.System.From );
        }
    }
}
