/*
 * Final dialogue of the random kill quest. Reading it passes the quest's owner to
 * RandomKillQuest.GiveRewardTo.
 */
using Server.Items;
using Server.Gumps;
using Server.Network;

namespace Server.Engines.Quests.RandomKillQuest
{
	public class EndConversation : QuestConversation
	{
		public override object Message
		{
			get
			{
				return "Thank you for helping make these lands a better place by killing nasties.  Here is your reward.";
			}
		}

		public override void OnRead()
		{
			RandomKillQuest.GiveRewardTo( System.From );
		}
	}
}
