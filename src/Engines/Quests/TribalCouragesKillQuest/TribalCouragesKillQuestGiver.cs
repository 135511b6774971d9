using Server;
using Server.Items;
using Server.Misc;
using Server.Mobiles;
using Server.Network;
using Server.Gumps;
using Server.Engines.Quests;

namespace Server.Engines.Quests.TribalCouragesKillQuest
{
    /// <summary>
    /// Our QuestGiver class.  This is the class that will be attached to the mobile
    /// that you talk to to accept quests
    /// </summary>
    public class TribalCouragesKillQuestGiver : BaseQuester
    {
        [Constructable]
        public TribalCouragesKillQuestGiver() : base("the savage leader")
        {
            Name = "Aicela";
            Female = true;
            // Creating the ridgeback and setting its Rider seats the questgiver on it.
            new SavageRidgeback().Rider = this;
        }

        public override void InitBody()
        {
            // Sets strength 100, dexterity 100 and intelligence 25.
            InitStats(100, 100, 25);
            Body = 186;
        }

        public override void InitOutfit()
        {
            this.AddItem(new TribalSpear());
            this.AddItem(new BoneArms());
            this.AddItem(new BoneLegs());
            PackGold(200, 250);
        }

        public override bool ClickTitle { get { return true; } }
        public override bool IsActiveVendor { get { return false; } }
        /// <summary>
        /// False allows this questgiver to move.
        /// </summary>
        public override bool DisallowAllMoves { get { return false; } }

        /// <summary>
        /// Left empty: the questgiver sells nothing, matching IsActiveVendor being false.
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
        public override bool CanTalkTo(PlayerMobile to)
        {
            // Talks only to players with no quest or with this quest, and then only if
            // CanOfferQuest allows this quest type for them. Players on any other quest get
            // nothing from OnTalk.
            return (to.Quest == null || to.Quest is TribalCouragesKillQuest) && QuestSystem.CanOfferQuest(to, typeof(TribalCouragesKillQuest));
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
                // No DontOfferConversation is sent from here. A refused player simply gets no
                // response.
                return;
            }

            //grab the quest index off the player
            QuestSystem qs = player.Quest;

            //if the quest is null (therefore, player.Quest returned null), create a new one
            //based on this class, which is a Quest Giver.  Also, the player can accept
            //the quest, and we can use reflection to instantiate it.
            if(qs == null && QuestSystem.CanOfferQuest(player, typeof(TribalCouragesKillQuest)))
            {
                // Turn to face the player before showing the offer.
                Direction = GetDirectionTo(player);
                // A new quest object is made for every offer. It is the quest's Accept that adds
                // the accept conversation.
                new TribalCouragesKillQuest(player, this).SendOffer();
            }
            else if (qs != null && qs is TribalCouragesKillQuest)
            {
                //if the quest index off the player is not null (again, therefore, player.Quest returned
                //a quest), we should cast it to our defined quest type
                TribalCouragesKillQuest TribalCouragesKillQuestisGreat = qs as TribalCouragesKillQuest;

                //With the cast of the quest, we can access our sub rules.  We only want to accept killobjectives
                //from the player because we want to add the bag of treasure item to their backpack.  temp is null
                //if the quest is not that objective
                QuestObjective temp = TribalCouragesKillQuestisGreat.FindObjective(typeof(KillObjective));

                bool endQueued = false;
                foreach (QuestConversation conv in TribalCouragesKillQuestisGreat.Conversations)
                {
                    if (conv is EndConversation)
                        endQueued = true;
                }

                //if temp is not null, and we are doneski (and we are not talking to someone who refused our quest)
                if(temp != null && temp.Completed && !endQueued)
                {
                    // The end conversation is queued only once the kill objective exists and is
                    // completed. Talking earlier does nothing, and the reward is given when that
                    // conversation is read.
                    TribalCouragesKillQuestisGreat.AddConversation(new EndConversation());
                }
            }
        }

        public TribalCouragesKillQuestGiver( Serial serial ) : base( serial )
        {
        }

        #region Save/Load Code
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
            // Version 0, read back by Deserialize with ReadInt.
            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();
        }
        #endregion
    }
}
