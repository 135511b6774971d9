/*
 * Quest system behind the pest control offer. It keeps no state of its own, so its serialization
 * writes only a version number. Accept queues the accept dialogue, and GiveRewardTo sends a reward
 * message and completes the player's current quest.
 */
using System;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests.RandomKillQuest
{
	public class RandomKillQuest : QuestSystem
	{
		private static Type[] m_TypeReferenceTable = new Type[]
			{
				typeof( DontOfferConversation ),
				typeof( AcceptConversation ),
				typeof( EndConversation ),
			};

		public override Type[] TypeReferenceTable { get { return m_TypeReferenceTable; } }
		public override object Name { get { return "Pest Control Quest"; } }

		public override object OfferMessage { get { return "There is much corruption in these lands!  If you will, I need a favor, it involves killing some nasties, would you like to help?"; } }
		public override TimeSpan RestartDelay { get { return TimeSpan.Zero; } }
		public override bool IsTutorial { get { return false; } }

		public override int Picture{ get { return 0x15B7; } }

		/// <summary>
		/// The questgiver argument is not stored.
		/// </summary>
		public RandomKillQuest( PlayerMobile from, Mobile questgiver ) : base( from )
		{
		}
		public RandomKillQuest()
		{
		}

		#region Serialization
		public override void ChildDeserialize( GenericReader reader )
		{
			// Reads back the version written by ChildSerialize.
			int v = reader.ReadEncodedInt();
		}

		public override void ChildSerialize( GenericWriter writer )
		{
			writer.WriteEncodedInt( 0 );
		}
		#endregion

		#region Logic
		public override void Accept()
		{
			base.Accept();
			AddConversation( new AcceptConversation() );
		}

		/// <summary>
		/// Looks up the player's current quest as a RandomKillQuest, sends a text message, then
		/// completes that quest.
		/// </summary>
		public static void GiveRewardTo( PlayerMobile from )
		{
			RandomKillQuest qs = from.Quest as RandomKillQuest;
			from.SendMessage( "You receive a reward" );

			qs.Complete();
		}
		#endregion
	}
}
