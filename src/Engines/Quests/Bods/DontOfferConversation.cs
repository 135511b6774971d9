/*
 * Fixed refusal text for a player already busy with another quest. Unlike the other conversations
 * here, it overrides Logged to return false.
 */
namespace Server.Engines.Quests.Bods
{
    public class DontOfferConversation : QuestConversation
    {
        public override object Message
        {
            get {
                return "You seem preoccupied with another quest at the moment, please return when you are fully ready to be of good use!";
            }
        }

        public override bool Logged { get { return false; } }
    }
}
