/*
 * Quest state for the Cohenn thesis-note hunt: Accept queues the acceptance text, Cohenn's OnTalk
 * decides which conversation to add, and GiveRewardTo turns five distinct notes into a LibraryKey
 * and completes the quest. It keeps no fields of its own, so progress lives entirely in the
 * player's backpack.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Engines.Quests;
using Server.Commands;
using Server.Gumps;

namespace Server.Engines.Quests.Grizzle
{
	public class GrizzleQuest : QuestSystem
    {
		/// <summary>
		/// The four conversation types this quest creates, handed to the base quest system through
		/// TypeReferenceTable.
		/// </summary>
		private static Type[] m_TypeReferenceTable = new Type[]
			{
				typeof( DontOfferConversation ),
				typeof( AcceptConversation ),
				typeof( NotDoneConversation ),
				typeof( EndConversation )
			};

		public override Type[] TypeReferenceTable
		{
			get { return m_TypeReferenceTable; }
		}

		public override object Name
		{
			get { return "Cohenn Quest"; }
		}

		public override object OfferMessage
		{
			get { return "You see a woman before you. She is probably younger than she looks but life here will age anyone. <br><br>She barely turns around but notices you: <br><br><i>Tell me you are here to help me!?</i><br><br>You tell her you have heard of tales of the Interred Grizzle.<br><br>She takes a deep breath and sizes you up. <br><Br><i>I can only help you with part of it and it's the easy part. You need to gather some items to prove you are worthy. <br><br>If you get my missing thesis notes, I will be honored to give you a chance to slay the Mighty Foe.</i>"; }
		}

		public override TimeSpan RestartDelay
		{
			// A zero restart delay puts no wait on being offered the quest again.
			get{ return TimeSpan.Zero; }
		}

		public override bool IsTutorial{ get{ return false; } }
		public override int Picture { get { return 0x15C9; } }


		public GrizzleQuest( PlayerMobile from ) : base( from )
		{
		}

		public GrizzleQuest() : base()
		{
		}

		public override void ChildDeserialize( GenericReader reader )
		{
			// Reads the encoded version written by ChildSerialize, and the two must stay in step.
			int version = reader.ReadEncodedInt();
		}

		public override void ChildSerialize( GenericWriter writer )
		{
			writer.WriteEncodedInt( (int) 0 ); // version
		}

		public override void Accept()
		{
			base.Accept();
			AddConversation( new AcceptConversation() );
		}

		public static void GiveRewardTo( PlayerMobile from )
		{
		    // Does nothing unless the player's active quest is this quest type.
		    var quest = from.Quest as GrizzleQuest;

		    if( quest == null )
				return;

			var n = 0;

			n += from.Backpack.GetAmount( typeof( CohennNote1 ) ) > 0 ? 1 : 0;
			n += from.Backpack.GetAmount( typeof( CohennNote2 ) ) > 0 ? 1 : 0;
			n += from.Backpack.GetAmount( typeof( CohennNote3 ) ) > 0 ? 1 : 0;
			n += from.Backpack.GetAmount( typeof( CohennNote4 ) ) > 0 ? 1 : 0;
			n += from.Backpack.GetAmount( typeof( CohennNote5 ) ) > 0 ? 1 : 0;

			// For example, two copies of note 1 plus notes 2 to 4 give n = 4, so the player is
			// told to keep hunting and nothing is consumed.
			if( n < 5 )
			{
				quest.AddConversation( new NotDoneConversation() );
				return;
			}
			
			// One copy of each type is removed, and extra copies stay in the pack.
			from.Backpack.ConsumeTotal( typeof( CohennNote1 ), 1 );
			from.Backpack.ConsumeTotal( typeof( CohennNote2 ), 1 );
			from.Backpack.ConsumeTotal( typeof( CohennNote3 ), 1 );
			from.Backpack.ConsumeTotal( typeof( CohennNote4 ), 1 );
			from.Backpack.ConsumeTotal( typeof( CohennNote5 ), 1 );

			from.GiveItem( new LibraryKey() );
			from.SendMessage ("You have been given the library key.  Place it on the table (by double clicking it) near the entrance");

			// Completion comes last, after the notes are taken and the key is handed over.
			quest.Complete();
	   }
   }
}
