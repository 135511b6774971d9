using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.BadBeetlesKillQuest
{
    /// <summary>
    /// This is displayed when the player has solved the quest and returns to the questgiver.
    /// </summary>
    public class EndConversation : QuestConversation
    {
        public override object Message{ get{ return "Good Job. Juro was wise in sending you. Here's a big bag of treasure for you. Many thanks, my friend."; } }

        public override void OnRead()
        {
            // Gives the large treasure bag and completes the quest.
            BadBeetlesKillQuest.GiveRewardTo(this.System.From);
        }
    }
}
