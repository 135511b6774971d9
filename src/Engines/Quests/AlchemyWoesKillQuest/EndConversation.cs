/*
 * Closing dialogue for this quest. Reading it hands the quest's owner, System.From, to
 * AlchemyWoesKillQuest.GiveRewardTo, which does the reward work.
 */
using Server.Items;
using Server.Gumps;
using Server.Network;

namespace Server.Engines.Quests.AlchemyWoesKillQuest
{
	public class EndConversation : QuestConversation
	{
		public override object Message
		{
			get
			{
				return "Perfect! Thank you so much for killing off those nuissances! Here's a bag of" +
				" treasure for you. If you're interested, my brother Haro could use your services." +
				" He owns a ranch in Beetlescape. Bring him this whip, he'll know it's from me.";
			}
		}

		public override void OnRead()
		{
			AlchemyWoesKillQuest.GiveRewardTo( System.From );
		}
	}
}
