using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.TribalCouragesKillQuest
{
    /// <summary>
    /// This is displayed when the player has solved the quest and returns to the questgiver.
    /// </summary>
    public class EndConversation : QuestConversation
    {
        public override object Message{ get{ return "You are very courageous to have killed all those orcs. I am impressed by your fighting ability. Here is the bag of treasure I promised."; } }

        public override void OnRead()
        {
            // Rolls the mask chance, places the rewards and completes the quest in one call.
            TribalCouragesKillQuest.GiveRewardTo(this.System.From);
        }
    }
}
