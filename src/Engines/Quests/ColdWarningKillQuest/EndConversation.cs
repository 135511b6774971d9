using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.ColdWarningKillQuest
{
    /// <summary>
    /// This is displayed when the player has solved the quest and returns to the questgiver.
    /// </summary>
    public class EndConversation : QuestConversation
    {
        public override object Message{ get{ return "Thanks a lot! Now I can gather that herb. I know it's not much but take this bag of treasure as a reward. I gathered a few too many of these herbs in the Makoto-Jima Wastelands, here take one of them. If you bring that herb to my friend Juro the Alchemist in Zento, he might have a job for you."; } }

        public override void OnRead()
        {
            // Gives the treasure bag and DesertHerb, then completes the quest.
            ColdWarningKillQuest.GiveRewardTo(this.System.From);
        }
    }
}
