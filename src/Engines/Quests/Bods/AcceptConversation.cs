/*
 * Builds the text shown when a player accepts the resource-gathering BOD quest, quoting the amount
 * and resource name from the owning BodQuest. Reading it adds the objective to collect those
 * resources.
 */
using System;

namespace Server.Engines.Quests.Bods
{
    public class AcceptConversation : QuestConversation
    {
        public override object Message
        {
            get
            {
                // Any other system, including null, gets an error text instead of a cast that
                // would fail.
                if (this.System == null || !(this.System is BodQuest))
                {
                    return "Quest error @ AcceptConversation: Contact the administrator.";
                }

                BodQuest quest = (this.System as BodQuest);

                return String.Format("Thank you!  You will greatly help improve our operations.<br><br>Please bring me {0} {1} and I will reward you for your help.", quest.ResourceAmount, quest.ResourceName);
            }
        }

        public override void OnRead()
        {
            this.System.AddObjective(new CollectResourcesObjective());
        }
    }
}
