/*
 * Holds the text shown once Bad Beetles is accepted. Reading it builds the quest's single kill
 * objective with two entries: ten RuneBeetle and twenty EvilMage, both tied to the same
 * Beetlescape area on Tokuno.
 */
using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.BadBeetlesKillQuest
{
    /// <summary>
    /// This describes what happens when the player accepts the quest.
    /// </summary>
    public class AcceptConversation : QuestConversation
    {
        public override object Message{ get{ return "I'm glad to hear you'll assist me. Search around these forests, they shouldn't have gotten very far. Don't kill any beetles outside of this area though as they probably aren't the ones I owned and I hate to kill any innocent beetles. Kill those evil mages right away if you see them. I don't want them cursing anything else!<br>I've got a reward for you upon completion of your task. Find me when you've killed all of them."; } }

        public override void OnRead()
        {
            KillObjective obj = new KillObjective();
            // The third argument is the entry's count. The area runs from (692,150) to (904,384)
            // on Map.Tokuno and has to be added to each entry separately.
            QuestKillEntry runebeetles = new QuestKillEntry( "RuneBeetle", "Rune Beetles in Beetlescape", 10 );
            runebeetles.AddLocation( new Rectangle2D( new Point2D( 692,150 ), new Point2D( 904,384 ) ), Map.Tokuno );
            QuestKillEntry evilmages = new QuestKillEntry( "EvilMage", "Evil Mages in Beetlescape", 20 );
            evilmages.AddLocation( new Rectangle2D( new Point2D( 692,150 ), new Point2D( 904,384 ) ), Map.Tokuno );
            obj.AddQKE( runebeetles );
            obj.AddQKE( evilmages );
            // The objective is added before ShowQuestLogUpdated so the refreshed log includes it;
            // the giver later finds it through typeof(KillObjective).
            this.System.AddObjective(obj);
            this.System.ShowQuestLogUpdated();
        }
    }
}
