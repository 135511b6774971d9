/*
 * Thanks the player and, when read, passes the quest's player, System.From, to the static
 * BodQuest.GiveRewardTo.
 */
namespace Server.Engines.Quests.Bods
{
    public class EndConversation : QuestConversation
    {
        public override object Message
        {
            get {
                return "<i>Thank you for your time!  Here is your reward!</i>";
            }
        }

        public override void OnRead()
        {
			BodQuest.GiveRewardTo(System.From);
        }
    }
}
