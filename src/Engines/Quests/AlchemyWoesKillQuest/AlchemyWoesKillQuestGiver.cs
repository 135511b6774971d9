using Server;
using Server.Items;
using Server.Misc;
using Server.Mobiles;
using Server.Network;
using Server.Gumps;
using Server.Engines.Quests;


namespace Server.Engines.Quests.AlchemyWoesKillQuest
{
    /// <summary>
    /// Our QuestGiver class.  This is the class that will be attached to the mobile
    /// that you talk to to accept quests
    /// </summary>
    public class AlchemyWoesKillQuestGiver : BaseQuester
    {
        [Constructable]
        public AlchemyWoesKillQuestGiver() : base("the Zento alchemist")
        {
            // The name is set here, and body, stats and gender are set in InitBody.
            Name = "Juro";
        }

        public override void InitBody()
        {
            // Strength 100, dexterity 100, intelligence 25.
            InitStats(100, 100, 25);
            Hue = 33802;
            Body = 400;
            Female = false;
        }

        public override void InitOutfit()
        {
            AddItem(new MaleKimono());
            AddItem(new FurBoots(Utility.RandomNeutralHue()));
            Utility.AssignRandomHair(this);
            PackGold(200, 250);
        }

        public override bool ClickTitle { get { return true; } }
        public override bool IsActiveVendor { get { return false; } }
        /// <summary>
        /// False keeps the name set in the constructor.
        /// </summary>
        public override bool RandomName { get { return false; } }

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
        public override bool CanTalkTo(PlayerMobile to)
        {
            // Needs no quest or this quest, and CanOfferQuest for this type. Any herb requirement
            // is left to that check.
            return (to.Quest == null || to.Quest is AlchemyWoesKillQuest) && QuestSystem.CanOfferQuest(to, typeof(AlchemyWoesKillQuest));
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
            if (!CanTalkTo(player))
            {
                // Players who fail CanTalkTo get no reply from OnTalk.
                return;
            }

            //grab the quest index off the player
            QuestSystem qs = player.Quest;

            //if the quest is null (therefore, player.Quest returned null), create a new one
            //based on this class, which is a Quest Giver.  Also, the player can accept
            //the quest, and we can use reflection to instantiate it.
            if (qs == null && QuestSystem.CanOfferQuest(player, typeof(AlchemyWoesKillQuest)))
            {
                Direction = GetDirectionTo(player);
                // A fresh quest object is made for each offer. Accept adds the accept
                // conversation.
                new AlchemyWoesKillQuest(player, this).SendOffer();
            }
            else if (qs != null && qs is AlchemyWoesKillQuest)
            {
                //if the quest index off the player is not null (again, therefore, player.Quest returned
                //a quest), we should cast it to our defined quest type
                AlchemyWoesKillQuest Killisgreat = qs as AlchemyWoesKillQuest;

                //With the cast of the quest, we can access our sub rules.  We only want to accept killobjectives
                //from the player because we want to add the bag of treasure item to their backpack.  temp is null
                //if the quest is not that objective
                QuestObjective temp = Killisgreat.FindObjective(typeof(KillObjective));

                bool endQueued = false;
                foreach (QuestConversation conv in Killisgreat.Conversations)
                {
                    if (conv is EndConversation)
                        endQueued = true;
                }

                //if temp is not null, and we are doneski (and we are not talking to someone who refused our quest)
                if (temp != null && temp.Completed && !endQueued)
                {
                    // Added only after the kill objective is completed. Reading it gives the small
                    // bag and the whip.
                    Killisgreat.AddConversation(new EndConversation());
                }
            }
        }

        public AlchemyWoesKillQuestGiver(Serial serial) : base(serial)
        {
        }

        #region Save/Load Code
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
            // Version 0, paired with ReadInt in Deserialize.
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
