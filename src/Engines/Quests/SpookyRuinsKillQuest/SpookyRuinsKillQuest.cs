/*
 * Defines the Spooky Ruins kill quest, the veteran NPC who offers it and its three conversations.
 * Talking to the NPC with no quest sends an offer, and accepting it queues AcceptConversation.
 * Reading that conversation builds a KillObjective of five skeletons, five zombies and five horde
 * minions, each counted only inside one rectangle on Trammel. After the objective completes,
 * talking again queues EndConversation once. Reading it calls GiveRewardTo, which places a
 * SmallBagOfTreasure in the backpack and completes the quest.
 */
using System;
using Server;
using Server.Items;
using Server.Network;
using Server.Prompts;
using Server.Gumps;
using Server.Mobiles;
using Server.Misc;
using Server.Engines.Quests;
using Server.Engines.Quests.Haven;

namespace Server.Engines.Quests.SpookyRuinsKillQuest
{
    public class SpookyRuinsKillQuestGiver : BaseQuester
    {
        public override bool ClickTitle { get { return true; } }
        
        public override bool IsActiveVendor
        {
            get { return false; }
        }

        public override bool DisallowAllMoves
        {
            get { return false; }
        }

        public override void InitSBInfo()
        {
        }

        [Constructable]
        public SpookyRuinsKillQuestGiver()
            : base("the Veteran of Haven")
        {
            Name = "Morton";
        }

        public SpookyRuinsKillQuestGiver(Serial serial)
            : base(serial)
        {
        }

        public override void InitBody()
        {
            InitStats(100, 100, 25);
            Hue = 33803;
            // Sets the NPC's gender flag alongside the male body ID.
            Female = false;
            Body = 400;
        }

        public override void InitOutfit()
        {
            AddItem(new Robe(Utility.RandomNeutralHue()));
            AddItem(new Sandals());
            AddItem(new GnarledStaff());

            Utility.AssignRandomHair(this);

            // Set after AssignRandomHair so this fixed hair hue replaces the random one.
            HairHue = 0x3B9;

            PackGold(200, 250);
        }     

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }

	/// <summary>
	/// True only when the player has no quest or already has this one, and CanOfferQuest allows
	/// this quest type.
	/// </summary>
	public override bool CanTalkTo(PlayerMobile to)
	{
		return ((to.Quest == null || to.Quest is SpookyRuinsKillQuest)  && QuestSystem.CanOfferQuest(to, typeof(SpookyRuinsKillQuest)));
	}

	public override void OnTalk( PlayerMobile player, bool contextMenu )
	{
		// OnTalk does not call CanTalkTo; the branches below test the player's quest state
		// directly.
		QuestSystem qs = (QuestSystem)player.Quest;

        // No current quest, so the NPC faces the player and sends a new offer; nothing is stored
        // until the player accepts.
        if (qs == null && QuestSystem.CanOfferQuest(player, typeof(SpookyRuinsKillQuest)))
		{
			this.Direction = GetDirectionTo(player);
			new SpookyRuinsKillQuest(player, this).SendOffer();
		}
        else if (qs != null && qs is SpookyRuinsKillQuest)
		{
			SpookyRuinsKillQuest sq = qs as SpookyRuinsKillQuest;

			QuestObjective obj = sq.FindObjective(typeof(KillObjective));

			// The KillObjective only exists after AcceptConversation has been read, so until then
			// obj is null and nothing is queued.
			if ( obj != null && obj.Completed)
			{
				// Checks for an EndConversation that is already queued, so repeated talks give
				// only one reward conversation.
				bool queued = false;

				foreach ( QuestConversation conv in sq.Conversations )
				{
					if ( conv is EndConversation )
						queued = true;
				}

				if ( !queued )
					sq.AddConversation( new EndConversation() );
			}
		}
	}
    }
}


namespace Server.Engines.Quests.SpookyRuinsKillQuest
{
    public class SpookyRuinsKillQuest : QuestSystem
    {
        /// <summary>
        /// Returned through TypeReferenceTable; it lists the three conversation types defined
        /// below.
        /// </summary>
        private static Type[] m_TypeReferenceTable =
			{
				typeof( DontOfferConversation ),
				typeof( AcceptConversation ),
                typeof( EndConversation ),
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
            get
            {
                return "Spooky Ruins";
            }
        }

        public override object OfferMessage
        {
            get
            {
                return "See those ruins there? That's the remains of old haven. The city was destroyed by the powerful might of Armageddon. It used to be a peaceful place like new haven, but now it's swarming with undead creatures. Many people died in the blast and it pains me to see a bunch of undead creatures invading areas they should just leave alone. Care to kill off a bunch of them?"; 
            }
        }

        public override TimeSpan RestartDelay
        {
            get
            {
                // A zero delay is below TimeSpan.MaxValue, so the cancel gump shows message
                // 1049016.
                return TimeSpan.Zero;
            }
        }

        public override bool IsTutorial
        {
            get
            {
                return false;
            }
        }

        public override int Picture
        {
            get
            {
                return 0x15CA;
            }
        }

        public SpookyRuinsKillQuest(PlayerMobile from, Mobile questgiver)
            : base(from)
        {
        }

        // Deserialization
        public SpookyRuinsKillQuest()
            : base()
        {
        }

        public override void ChildDeserialize(GenericReader reader)
        {
            int version = reader.ReadEncodedInt();
        }

        public override void ChildSerialize(GenericWriter writer)
        {
            writer.WriteEncodedInt((int)0);
        }

        public override void Accept()
        {
            base.Accept();

            // The base acceptance runs first; the objective itself is only added when this
            // conversation is read.
            AddConversation(new AcceptConversation());
        }

        /// <summary>
        /// Looks up the player's quest as this type, sends the message, puts a SmallBagOfTreasure
        /// in the backpack, then completes the quest.
        /// </summary>
        public static void GiveRewardTo(PlayerMobile from)
        {
            SpookyRuinsKillQuest sq = from.Quest as SpookyRuinsKillQuest;

            Item reward = new SmallBagOfTreasure();

            from.SendMessage("Good, justice is served.");
            from.PlaceInBackpack(reward);
            
            sq.Complete();
            
        }
    }
}







namespace Server.Engines.Quests.SpookyRuinsKillQuest
{
    /// <summary>
    /// Text for a player who already has another quest.
    /// </summary>
    public class DontOfferConversation : QuestConversation
    {
        public override object Message
        {
            get
            {
                return "Hey! You're already on a quest. I can't give you a quest until you're done with that one!";
            }
        }

        public override bool Logged
        {
            get
            {
                return false;
            }
        }
    }
}



namespace Server.Engines.Quests.SpookyRuinsKillQuest
{
    public class AcceptConversation : QuestConversation
    {
        public override object Message
        {
            get
            {
                return "Good. You are indeed brave. Head inside through the gates behind me. Be careful in there, I don't want anyone to get hurt. Bring plenty of bandages or healing supplies. When you've killed enough creatures, come back here and I'll give you a reward.";
            }
        }

        public AcceptConversation() : base()
        {
        }

        /// <summary>
        /// The objective is created only when the player reads this text, so kills made between
        /// accepting and reading do not count.
        /// </summary>
        public override void OnRead()
        {
		KillObjective obj = new KillObjective();
        // Each name string is resolved later through SpawnerType.GetType and must match the killed
        // creature's exact type.
        QuestKillEntry t1 = new QuestKillEntry("skeleton", "Skeletons in the Old Haven Ruins", 5);
        // The same rectangle on Trammel is used for all three entries, running from (3572, 2571)
        // to (3687, 2680), which is 115 by 109 tiles.
        t1.AddLocation(new Rectangle2D(new Point2D(3572, 2571), new Point2D(3687, 2680)), Map.Trammel);
        QuestKillEntry t2 = new QuestKillEntry("zombie", "Zombies in the Old Haven Ruins", 5);
        t2.AddLocation(new Rectangle2D(new Point2D(3572, 2571), new Point2D(3687, 2680)), Map.Trammel);
        QuestKillEntry t3 = new QuestKillEntry("hordeminion", "Horde Minions in the Old Haven Ruins", 5);
        t3.AddLocation(new Rectangle2D(new Point2D(3572, 2571), new Point2D(3687, 2680)), Map.Trammel);
        obj.AddQKE(t1);
		obj.AddQKE(t2);
		obj.AddQKE(t3);
		// The objective is attached before ShowQuestLogUpdated so the refreshed log already lists
		// the kill counts.
		System.AddObjective(obj);
	   	
		
		System.ShowQuestLogUpdated();
        }
    }
}






namespace Server.Engines.Quests.SpookyRuinsKillQuest
{
	/// <summary>
	/// Reward text, queued by the quest giver once the KillObjective is completed.
	/// </summary>
	public class EndConversation : QuestConversation
	{
		public override object Message
		{
			get
			{
				return "You are kind to have rid the ruins of those nasty creatures. You have a lot of respect for those who died. Here, take this bag of treasure as a reward. I hope you can find a good use for the items.";
			}
		}
		
		public EndConversation() : base()
		{
		}

        public override void OnRead()
        {
            // Reading the text is what pays out: it hands the quest's player to GiveRewardTo.
            SpookyRuinsKillQuest.GiveRewardTo(this.System.From);
        }
	}
}
