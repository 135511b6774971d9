/*
 * Dialogue read after the player accepts the random kill quest. Reading it builds one
 * KillObjective with two entries, adds the objective to the quest system and refreshes the quest
 * log.
 */
using Server.Items;
using Server.Gumps;
using Server.Network;

namespace Server.Engines.Quests.RandomKillQuest
{
	public class AcceptConversation : QuestConversation
	{
		#region QuestConversation
		public override object Message { get { return "Thank you!  See log for what I need you to kill and return to me when done."; } }

		public override void OnRead()
		{
			KillObjective obj = new KillObjective();
			// This entry asks for five Hiryu kills and is given no location.
			obj.AddQKE("Hiryu", "Hiryus",5);
			// The Dragon entry needs three kills, limited to the Felucca and Malas rectangles
			// added below.
			QuestKillEntry a = new QuestKillEntry("Dragon", "Dragons in test area or luna",3);
			a.AddLocation( new Rectangle2D( new Point2D(5396, 1081), new Point2D( 5406, 1091) ), Map.Felucca);
			a.AddLocation( new Rectangle2D( new Point2D(859,387), new Point2D( 1247, 717) ), Map.Malas);
			obj.AddQKE(a);


			System.AddObjective( obj );
			System.ShowQuestLogUpdated();
		}
		#endregion
	}
}
