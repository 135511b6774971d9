/*
 * Four conversation messages for the Grizzle quest; only EndConversation acts when read, by
 * calling GrizzleQuest.GiveRewardTo for the quest's player, while the others just show text.
 */
using Server.Mobiles;
using Server.Gumps;
using Server.Network;
using Server.Items;

namespace Server.Engines.Quests.Grizzle
{
	public class DontOfferConversation : QuestConversation
	{
		public override object Message
		{
			get
			{
				return "You seem preoccupied at the moment, please return when you are fully ready to be of good use!";
			}
		}

		/// <summary>
		/// Returns false so this refusal is not kept as a logged conversation.
		/// </summary>
		public override bool Logged
		{
			get{ return false; }
		}
	}

	public class AcceptConversation : QuestConversation
	{
		public override object Message
		{
			get
			{
				return "Thank you!  Go and gather the 5 thesis notes by killing any of the named monsters and get back to me as soon as possible!";
			}
		}

		/// <summary>
		/// Reading the acceptance does nothing more, because the note hunt is tracked only by
		/// backpack contents that Cohenn checks.
		/// </summary>
		public override void OnRead()
		{
		}
	}

	public class EndConversation : QuestConversation
	{
		public override object Message
		{
			get
			{
				return "<i>Thank you so much, I am overjoyed! I have waited so long for that tyrant to be dead!</i> <br><br>After what seems to be an eternity, you are given a special bag of keys. You feel priviledged to have been given the oppurtunity to slay the foe. <br><br>Make sure you, and all your party members are standing next to each other before double clicking the master key!</i> ";
			}
		}

		public override void OnRead()
		{
			// The reward step counts the notes again and falls back to NotDoneConversation if any
			// are gone by the time this is read.
			GrizzleQuest.GiveRewardTo( System.From );
		}
	}

	public class NotDoneConversation : QuestConversation
	{
		public override object Message
		{
			get
			{
				return "You do not yet have all the theisis notes, please continue to slay the undead and gather all 5 notes before returning to me. ";
			}
		}

		public override void OnRead()
		{
		}
	}		
}
