using Server;
using Server.Items;
using Server.Misc;
using Server.Mobiles;
using Server.Network;
using Server.Gumps;
using Server.Engines.Quests;

namespace Server.Engines.Quests.BadBeetlesKillQuest
{
	/// <summary>
	/// Our QuestGiver class.  This is the class that will be attached to the mobile
	/// that you talk to to accept quests
    /// </summary>
    public class BadBeetlesKillQuestGiver : BaseQuester
    {
		[Constructable]
		public BadBeetlesKillQuestGiver() : base( "the Beetle Herder" )
		{
		}

        public override void InitBody()
		{
			InitStats(100, 100, 25);
            Hue = 33802;
            // The constructor is empty, so body, stats and name all come from InitBody.
            Body = 400;
            Female = false;
            Name = "Haro";
        }

		public override void InitOutfit()
		{
			AddItem(new HakamaShita());
            AddItem(new TattsukeHakama());
            AddItem(new Bandana());
            AddItem(new ShepherdsCrook());
            AddItem(new ThighBoots());
            Utility.AssignRandomHair(this);
            PackGold(200, 250);
        }

		public override bool ClickTitle{ get{ return true; } }
        public override bool IsActiveVendor{ get{ return false; } }
        /// <summary>
        /// False keeps the fixed name set in InitBody.
        /// </summary>
        public override bool RandomName{ get{ return false; } }

        /// <summary>
        /// Empty: nothing is sold, matching IsActiveVendor being false.
        /// </summary>
        public override void InitSBInfo()
        {
        }

		/// <summary>
		/// We can only talk to those people who are not playing quests, or those people who
		/// are playing this quest series.  Or, if we did not create the quest, we wont talk at all
		/// because a quest index would not be created
		/// </summary>
		/// <param name="to"></param>
		/// <returns></returns>
		public override bool CanTalkTo(PlayerMobile to )
		{
            // Needs no quest or this quest, plus CanOfferQuest for this type. Whatever
            // CanOfferQuest checks decides whether a player without the whip is turned away.
            return (to.Quest == null || to.Quest is BadBeetlesKillQuest) && QuestSystem.CanOfferQuest(to, typeof(BadBeetlesKillQuest));
        }

		/// <summary>
		/// This method uses the 'bread and butter' of quest interaction, the PlayerMobile.Quest property
		/// The quest property will return the quest the player is currently serving.  If the PlayerMobile
		/// is not on a quest, then it returns null.  Interacting with the quest is very simple if we
		/// expose the PlayerMobile.Quest returns in a typed fashion.
		///
		/// Please read the commented code for how to interact with the Quest Class Code.
		/// </summary>
		/// <param name="player"></param>
		/// <param name="contextMenu"></param>
		public override void OnTalk(PlayerMobile player, bool contextMenu)
		{
			//is the player talkable?
			if ( !CanTalkTo( player ) )
			{
				// Players who fail CanTalkTo get no reply.
				return;
			}

			//grab the quest index off the player
			QuestSystem qs = player.Quest;

			//if the quest is null (therefore, player.Quest returned null), create a new one
			//based on this class, which is a Quest Giver.  Also, the player can accept
			//the quest, and we can use reflection to instantiate it.
			if(qs == null && QuestSystem.CanOfferQuest(player, typeof(BadBeetlesKillQuest)))
			{
                Direction = GetDirectionTo(player);
                // A fresh quest per offer. Accept adds the accept conversation.
                new BadBeetlesKillQuest(player, this).SendOffer();
            }
            else if (qs != null && qs is BadBeetlesKillQuest)
            {
				//if the quest index off the player is not null (again, therefore, player.Quest returned
				//a quest), we should cast it to our defined quest type
                BadBeetlesKillQuest BadBeetlesKillQuestisGreat = qs as BadBeetlesKillQuest;

				//With the cast of the quest, we can access our sub rules.  We only want to accept killobjectives
				//from the player because we want to add the bag of treasure item to their backpack.  temp is null
				//if the quest is not that objective
                QuestObjective temp = BadBeetlesKillQuestisGreat.FindObjective(typeof(KillObjective));

                bool endQueued = false;
                foreach (QuestConversation conv in BadBeetlesKillQuestisGreat.Conversations)
                {
                    if (conv is EndConversation)
                        endQueued = true;
                }

				//if temp is not null, and we are doneski (and we are not talking to someone who refused our quest)
				if(temp != null && temp.Completed && !endQueued)
                {
                    // Added only after the kill objective is completed. Reading it gives the
                    // treasure bag and completes the quest.
                    BadBeetlesKillQuestisGreat.AddConversation(new EndConversation());
                }
            }
        }

        public BadBeetlesKillQuestGiver( Serial serial ) : base( serial )
		{
		}

		#region Save/Load Code
		public override void Serialize(GenericWriter writer)
		{
			base.Serialize( writer );
			// Version 0, paired with ReadInt.
			writer.Write( (int) 0 );
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
		#endregion
	}
}
