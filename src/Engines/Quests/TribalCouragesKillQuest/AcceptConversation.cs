/*
 * Text shown after accepting Tribal Courage. Reading it builds one kill objective with four
 * entries, for orcs, orc mages, orc scouts and orc brutes. Each entry is tied to the same three
 * cave rectangles on Trammel. The counts are 20, 15, 10 and 5, which add up to the fifty named in
 * the method's summary.
 */
using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.TribalCouragesKillQuest
{
    /// <summary>
    /// This describes what happens when the player accepts the quest.
    /// </summary>
    public class AcceptConversation : QuestConversation
    {
        public override object Message{ get{ return "Great, I can see the courage burning in you! Head inside the orc caves and kill them. When you've completed your task, come back to see me. I have a bag of treasure here for you upon completion."; } }

        /// <summary>
        /// Tell the kill objective that we need to kill fifty orcs.
        /// </summary>
        public override void OnRead()
        {
            KillObjective obj = new KillObjective();
            // Each entry needs its own AddLocation calls. The three areas span
            // (5127,1942)-(5166,2016), (5280,1282)-(5373,1385) and (5260,1953)-(5366,2039).
            QuestKillEntry orcs = new QuestKillEntry( "Orc", "Orcs in the caves", 20 );
            orcs.AddLocation( new Rectangle2D( new Point2D( 5127,1942 ), new Point2D( 5166,2016 ) ), Map.Trammel );
            orcs.AddLocation( new Rectangle2D( new Point2D( 5280,1282 ), new Point2D( 5373,1385 ) ), Map.Trammel );
            orcs.AddLocation( new Rectangle2D( new Point2D( 5260,1953 ), new Point2D( 5366,2039 ) ), Map.Trammel );
            // Repeats the same three rectangles as the orc entry, because locations are attached
            // to each entry separately.
            QuestKillEntry orcmages = new QuestKillEntry( "OrcishMage", "Orc Mages in the caves", 15 );
            orcmages.AddLocation( new Rectangle2D( new Point2D( 5127,1942 ), new Point2D( 5166,2016 ) ), Map.Trammel );
            orcmages.AddLocation( new Rectangle2D( new Point2D( 5280,1282 ), new Point2D( 5373,1385 ) ), Map.Trammel );
            orcmages.AddLocation( new Rectangle2D( new Point2D( 5260,1953 ), new Point2D( 5366,2039 ) ), Map.Trammel );
            QuestKillEntry orcscouts = new QuestKillEntry( "OrcScout", "Orc Scouts in the caves", 10 );
            orcscouts.AddLocation( new Rectangle2D( new Point2D( 5127,1942 ), new Point2D( 5166,2016 ) ), Map.Trammel );
            orcscouts.AddLocation( new Rectangle2D( new Point2D( 5280,1282 ), new Point2D( 5373,1385 ) ), Map.Trammel );
            orcscouts.AddLocation( new Rectangle2D( new Point2D( 5260,1953 ), new Point2D( 5366,2039 ) ), Map.Trammel );
            QuestKillEntry orcbrutes = new QuestKillEntry( "OrcBrute", "Orc Brutes in the caves", 5 );
            orcbrutes.AddLocation( new Rectangle2D( new Point2D( 5127,1942 ), new Point2D( 5166,2016 ) ), Map.Trammel );
            orcbrutes.AddLocation( new Rectangle2D( new Point2D( 5280,1282 ), new Point2D( 5373,1385 ) ), Map.Trammel );
            orcbrutes.AddLocation( new Rectangle2D( new Point2D( 5260,1953 ), new Point2D( 5366,2039 ) ), Map.Trammel );
            // All four entries are held by this one objective, which the giver checks through
            // FindObjective(typeof(KillObjective)).
            obj.AddQKE( orcs );
            obj.AddQKE( orcmages );
            obj.AddQKE( orcscouts );
            obj.AddQKE( orcbrutes );
            // The objective is added before the log refresh so the log shows it.
            this.System.AddObjective(obj);
            this.System.ShowQuestLogUpdated();
        }
    }
}
