/*
 * Supplies the message shown once enough items are crafted, sending the player back to the vendor
 * stored on the BodQuest. Reading it changes no quest state.
 */
using System;

namespace Server.Engines.Quests.Bods
{
    public class DoneCraftConversation : QuestConversation
    {
        public override object Message
        {
            get
            {
                if (this.System == null || !(this.System is BodQuest))
                {
                    return "Quest error @ DoneCraftConversation: Contact the administrator.";
                }

                BodQuest quest = (this.System as BodQuest);

                // A missing or deleted vendor gets a message pointing to any other vendor, so the
                // Name, Title and Female reads below never touch a null vendor.
                if (quest.Vendor == null || quest.Vendor.Deleted)
                {
                    return String.Format("It is with deep regret that we inform you that the vendor you were helping has passed away a very horrible death.  Please return the bag to any other vendor to arrange for your reward.");
                }

                // For a vendor with Female true, the sentence ends "to give her the bag".
                return String.Format("You crafted sufficient items for quality control testing.  Return to {0} {1} to give {2} the bag.", quest.Vendor.Name, quest.Vendor.Title, (quest.Vendor.Female ? "her" : "him"));
            }
        }

        public override void OnRead()
        {
        }
    }
}
