/*
 * Text shown after accepting A Cold Warning. Reading it adds one kill objective asking for ten
 * WinterReaper kills inside the Winter Spur rectangle on Tokuno, then refreshes the quest log.
 */
using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.ColdWarningKillQuest
{
    /// <summary>
    /// This describes what happens when the player accepts the quest.
    /// </summary>
    public class AcceptConversation : QuestConversation
    {
        public override object Message{ get{ return "Thank you. They're right in the winter spur. Be sure to watch out for their cold aura, it will hurt you if you don't have a high resistance to cold.<br>Come back here and let me know when it's safe to travel into the winter spur."; } }

        public override void OnRead()
        {
            KillObjective obj = new KillObjective();
            QuestKillEntry qke = new QuestKillEntry( "WinterReaper", "Winter Reapers in the Winter Spur", 10 );
            // The area runs from (786,26) to (1023,174) on Map.Tokuno.
            qke.AddLocation( new Rectangle2D( new Point2D( 786,26 ), new Point2D( 1023,174 ) ), Map.Tokuno );
            obj.AddQKE( qke );
            this.System.AddObjective( obj );
            // The log refresh comes after AddObjective so the new objective shows up.
            this.System.ShowQuestLogUpdated();
        }
    }
}
