/*
 * Defines a non-tutorial quest and the stable-owner NPC who offers it. When a player with no quest
 * talks to the NPC and the quest may be offered, the NPC turns to face them and sends a fresh
 * quest offer. Accepting the offer queues an AcceptConversation. Once a KillObjective on the
 * player's quest is completed, talking again queues a single EndConversation. GiveRewardTo then
 * places a NewbieTreasure in the backpack and completes the quest. Both classes write a version 0
 * integer when saving and read it back without branching on it.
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

namespace Server.Engines.Quests.GhoulishVisitorsKillQuest
{
    public class GhoulishVisitorsKillQuest : QuestSystem
    {
        /// <summary>
        /// Returned through TypeReferenceTable to the QuestSystem base; the entries are the
        /// conversation types this quest uses.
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
                return "Ghoulish Visitors";
            }
        }

        public override object OfferMessage
        {
            get
            {
                return "Oh those ghouls. They keep frightening my horses, what a nuissance they are! I wish somebody would go out there and vanquish them but nobody seems to be up to the task. Sayyyyy would you be interested in removing them for me?"; 
            }
        }

        public override TimeSpan RestartDelay
        {
            get
            {
                // A zero delay is below TimeSpan.MaxValue, so QuestCancelGump shows message
                // 1049016 for this quest rather than 1049017.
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
                // Drawn by QuestOfferGump on top of its frame image.
                return 0x15CA;
            }
        }

        public GhoulishVisitorsKillQuest(PlayerMobile from, Mobile questgiver)
            : base(from)
        {
        }

        // Deserialization
        public GhoulishVisitorsKillQuest()
            : base()
        {
        }

        public override void ChildDeserialize(GenericReader reader)
        {
            // The version is read so the stream stays aligned with the single encoded int written
            // by ChildSerialize; its value is not checked.
            int version = reader.ReadEncodedInt();
        }

        public override void ChildSerialize(GenericWriter writer)
        {
            writer.WriteEncodedInt((int)0);
        }

        public override void Accept()
        {
            // The base acceptance runs first, so the AcceptConversation is queued on a quest that
            // is already accepted.
            base.Accept();

            AddConversation(new AcceptConversation());
        }

        /// <summary>
        /// Finds the player's current quest as this type, then messages the player, puts a new
        /// NewbieTreasure in their backpack and only then completes the quest.
        /// </summary>
        public static void GiveRewardTo(PlayerMobile from)
        {
            GhoulishVisitorsKillQuest sq = from.Quest as GhoulishVisitorsKillQuest;

            Item reward = new NewbieTreasure();

            from.SendMessage("If you see anymore of those spellbinders, come back and talk to me.");
            from.PlaceInBackpack(reward);
            sq.Complete();
        }
    }
}

namespace Server.Engines.Quests.GhoulishVisitorsKillQuest
{
    public class GhoulishVisitorsKillQuestGiver : BaseQuester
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
        public GhoulishVisitorsKillQuestGiver()
            : base("the stable owner")
        {
            Name = "Melissa";
        }

        public GhoulishVisitorsKillQuestGiver(Serial serial)
            : base(serial)
        {
        }

        public override void InitBody()
        {
            // Sets the NPC's three base stats.
            InitStats(100, 100, 25);
            Hue = 33802;
            Body = 401;
        }

        public override void InitOutfit()
        {
            AddItem(new FancyShirt(Utility.RandomNeutralHue()));
            AddItem(new Skirt(Utility.RandomNeutralHue()));
            AddItem(new ThighBoots());
            AddItem(new ShepherdsCrook());

            Utility.AssignRandomHair(this);      

            // Puts a random amount of gold between 200 and 250 into the NPC's pack.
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
	/// True only when the player has no quest or already has this one, and
	/// QuestSystem.CanOfferQuest also allows this quest type.
	/// </summary>
	public override bool CanTalkTo(PlayerMobile to)
	{
		return ((to.Quest == null || to.Quest is GhoulishVisitorsKillQuest)  && QuestSystem.CanOfferQuest(to, typeof(GhoulishVisitorsKillQuest)));
	}

	public override void OnTalk( PlayerMobile player, bool contextMenu )
	{
		// OnTalk repeats the CanTalkTo test first, so players on another quest get no response at
		// all.
		if ( !CanTalkTo( player ) )
			return;
		QuestSystem qs = player.Quest;

        // No current quest, so a new quest object is built and its offer gump is sent; nothing is
        // stored until the player accepts.
        if (qs == null && QuestSystem.CanOfferQuest(player, typeof(GhoulishVisitorsKillQuest)))
		{
			this.Direction = GetDirectionTo(player);
			new GhoulishVisitorsKillQuest(player, this).SendOffer();
		}
        else if (qs != null && qs is GhoulishVisitorsKillQuest)
		{
			GhoulishVisitorsKillQuest sq = qs as GhoulishVisitorsKillQuest;

			// FindObjective returns null while no KillObjective has been added yet, and the null
			// test below covers that case.
			QuestObjective obj = sq.FindObjective(typeof(KillObjective));

			if ( obj != null && obj.Completed)
			{
				// Scans the queued conversations so that repeated talks after completion add at
				// most one EndConversation.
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
