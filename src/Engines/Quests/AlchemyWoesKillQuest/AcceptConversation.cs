/*
 * Dialogue read after the player accepts this quest. Reading it builds a kill objective for seven
 * EliteNinja kills and adds it to the owning quest system. The quest log is refreshed only after
 * the objective has been added, so the log shows the new goal.
 */
using Server.Items;
using Server.Gumps;
using Server.Network;

namespace Server.Engines.Quests.AlchemyWoesKillQuest
{
	public class AcceptConversation : QuestConversation
	{
		#region QuestConversation
		public override object Message
		{
			get
			{
				return "Great! Now I won't have to wait for my escort and get on with my alchemy! Head over" +
				" to the Hotaka Plains. Surely you know where it is. No? Well hop into the moongate to Isamu-Jima" +
				" and you're right there! Only kill the ninjas in the plains though. I'm not interested in" +
				" killing off the ninjas that aren't near my house. Watch out, they're rather sneaky and tend" +
				" to pop out and attack you.<br>I'll wait here for safety reasons. When the ninjas are killed off, come find me.";
			}
		}

		public override void OnRead()
		{
			KillObjective obj = new KillObjective();
			// The third argument is the kill count, 7 here. The first string names the creature
			// type and the second is the label shown to the player.
			QuestKillEntry a = new QuestKillEntry( "EliteNinja", "Elite Ninjas in the Hotaka Plains", 7 );
			// Confines the entry to the rectangle between (887, 717) and (1432, 1114) on
			// Map.Tokuno, so kills outside it are not matched to this entry.
			a.AddLocation( new Rectangle2D( new Point2D( 887, 717 ), new Point2D( 1432, 1114 ) ), Map.Tokuno );

			obj.AddQKE(a);

			System.AddObjective(obj);
			System.ShowQuestLogUpdated();
		}
		#endregion
	}
}
