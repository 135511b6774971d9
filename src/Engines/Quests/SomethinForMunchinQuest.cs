/*
 * Defines the Somethin' For Munchin' fetch quest that Leopold offers. The text properties return
 * fixed dialogue. The constructor asks for 20 Jellybeans and rewards a BlackFrogHintScroll. That
 * scroll ties to the ShrunkBlackFrog objective of Helga's RibbitRibbitQuest. Only a version int is
 * saved beyond BaseQuest's data.
 */
using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;

namespace Server.Engines.Quests
{
    public class SomethinForMunchinQuest : BaseQuest
    {
        public override object Title
        {
            get
            {
                return "Somethin' For Munchin'";
            }
        }

        public override object Description
        {
            get
            {
                return "I'm looking for something to satisfy my taste buds. Jellybeans would be perfect right now<br><br>If you get me enough jellybeans maybe I'll let you in on a little secret";
            }
        }

        public override object Refuse
        {
            get
            {
                return "Guess I'll have to resort to eating the drywall again.";
            }
        }

        public override object Uncomplete
        {
            get
            {
                return "If you're looking for candy, some of the other witches might offer you some quests with a bag of candy as the reward.";
            }
        }

        public override object Complete
        {
            get
            {
                // The "directions" in this text are delivered by the hint scroll reward, not by
                // anything in this class.
                return "Mmmmm jellybeans of all different flavors! Thank you so much! I saw one of Helga's frogs in the forest. Follow these directions";
            }
        }



        public SomethinForMunchinQuest()
        {

            // Twenty Jellybeans are required; the label "Jelly Beans" is display text and may
            // differ from the type name.
            AddObjective(new ObtainObjective(typeof(Jellybeans), "Jelly Beans", 20, 0x468C, 0, 0));
            AddReward(new BaseReward(typeof(BlackFrogHintScroll), "A hint scroll"));

        }
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The version int is written after the base data.
            writer.Write( (int) 0 ); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // Reads the version back; there is a single layout.
            reader.ReadInt();
        }
    }
}
