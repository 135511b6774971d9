/*
 * Defines the Tribal Courage quest, which has no required item. Accept queues AcceptConversation,
 * whose OnRead adds the orc kill objective. The giver queues EndConversation once that objective
 * is completed, and EndConversation.OnRead calls GiveRewardTo. The reward is always a large bag of
 * treasure, with a random chance of a MaskOfCourage as well.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests.TribalCouragesKillQuest
{
    public class TribalCouragesKillQuest : QuestSystem
    {
        /// <summary>
        /// Static conversation type list returned by TypeReferenceTable.
        /// </summary>
        private static Type[] m_TypeReferenceTable = new Type[]
		{
            typeof( DontOfferConversation ),
            typeof (AcceptConversation),
            typeof( EndConversation )
		};

		public override Type[] TypeReferenceTable
		{
			get
			{
				return m_TypeReferenceTable;
			}
		}

		public override object Name
		{
			get{ return "Tribal Courage"; }
		}

		public override object OfferMessage
		{			get{ return "Those grubby orcs stole some of our tools while we were out hunting. I wish I could seek vengeance on them but there were too many of them and they wounded me with a barrage of arrows and flasks of fire. Are you courageous enough to help me out? I'll make it worth your while."; }
		}

		public override TimeSpan RestartDelay
		{
			get { return TimeSpan.Zero; }
		}

		public override bool IsTutorial{ get{ return false; } }
        public override int Picture { get { return 5578; } }

        public TribalCouragesKillQuest( PlayerMobile from, Mobile questgiver ) : base( from )
		{
		}

		public TribalCouragesKillQuest()
		{
		}

		/// <summary>
		/// Reads the version ChildSerialize writes; nothing else is stored for this quest.
		/// </summary>
		public override void ChildDeserialize( GenericReader reader )
		{
			int version = reader.ReadEncodedInt();
		}

		public override void ChildSerialize( GenericWriter writer )
		{
			writer.WriteEncodedInt( 0 );
		}
        public override void Accept()
        {
            base.Accept();
            AddConversation(new AcceptConversation());
        }

        public static void GiveRewardTo(PlayerMobile from)
        {
            TribalCouragesKillQuest qs = from.Quest as TribalCouragesKillQuest;
            Item loot = new LargeBagOfTreasure();
            Item commendation = new MaskOfCourage();

            // RandomDouble returns a value in [0,1). A roll below 0.1, such as 0.07, adds the
            // mask, about one completion in ten; a roll of 0.1 or more, such as 0.42, gives only
            // the bag.
            if (Utility.RandomDouble() < 0.1)
            {
                from.SendMessage("In addition to that bag of treasure, take this tribal mask as a symbol of your courage.");
                from.PlaceInBackpack(loot);
                from.PlaceInBackpack(commendation);
            }
            else
            {
                from.SendMessage("Those orcs won't be stealing from us anymore!");
                from.PlaceInBackpack(loot);
            }
            // Complete runs in both branches after the items are placed; qs comes from casting
            // from.Quest, so the player must be on this quest.
            qs.Complete();
        }
    }
}
