/*
 * Text for a player already busy with another quest. Its Logged property returns false.
 */
using Server.Items;
using Server.Gumps;
using Server.Network;

namespace Server.Engines.Quests.RandomKillQuest
{
	public class DontOfferConversation : QuestConversation
	{
		#region QuestConversation
		public override object Message { get { return "You seem preoccupied with another quest at the moment, please return when you are fully ready to be of good use!"; } }

		public override bool Logged { get{ return false; } }
		#endregion
	}
}
