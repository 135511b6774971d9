/*
 * Explains the crafting test once the resources are handed in. Reading it gives the player a
 * BodQuestBag, adds the craft objective and then refreshes the quest log.
 */
namespace Server.Engines.Quests.Bods
{
    public class GotResourcesConversation : QuestConversation
    {
        public override object Message
        {
            get {
                return "<i>Thank you!  Due to our high standards in manufacturing of high quality products, I must pass these resources through a serries of quality control tests before they are put in production.<br><br>I will need you to craft several peices of armor, or weapons, that are not too easy for your skill and put them in this special bag I will give you.  You may use any crafting skill you want, but need to use the same material.<br><br>The bag will turn blue once you have collected enough items for a proper test.  When that happens,  bring it back to me.</i>";
            }
        }

        public override void OnRead()
        {
            this.System.From.GiveItem(new BodQuestBag(), false);
            this.System.AddObjective(new CraftItemObjective());
            // The refresh runs after AddObjective so the log already includes the new craft
            // objective.
            this.System.ShowQuestLogUpdated();
        }
    }
}
