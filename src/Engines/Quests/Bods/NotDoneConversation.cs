/*
 * Reminds the player that materials are still missing. Its OnRead is empty, so the quest stays at
 * its current objective.
 */
namespace Server.Engines.Quests.Bods
{
    public class NotDoneConversation : QuestConversation
    {
        public override object Message
        {
            get
            {
                return "You are missing some materials, please return once you have gathered them all!";
            }
        }

        public override void OnRead()
        {

        }
    }
}
