/*
 * Defines the Creepy Crawlys kill quest that Gwendolyn offers. Instead of collecting items, it
 * registers a SlayObjective for 20 CreepyCrawly kills and rewards a CandyBagB. The text properties
 * supply fixed dialogue, and the Uncomplete text directs players to the Dark Woods. Server.Mobiles
 * is imported because the CreepyCrawly type referenced by the objective lives there.
 */
using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;
using Server.Mobiles;

namespace Server.Engines.Quests
{
    public class CreepyCrawlysQuest : BaseQuest
    {
        public override object Title
        {
            get
            {
                return "Creepy Crawlys";
            }
        }

        public override object Description
        {
            get
            {
                return "Those creepy crawlys are ruining my nightly walks to the cemetery. Can't get three feet into the woods before they jump all over you. I can take care of myself and usually blast them away with a few spells, but it's just annoying, you know?<br><br>Kindly get rid of them for me and maybe there will be a reward for you.";
            }
        }

        public override object Refuse
        {
            get
            {
                return "Hah, coward! You afraid of a few creepy crawlys?";
            }
        }

        public override object Uncomplete
        {
            get
            {
                return "Check the Dark Woods, there should be a ton of those creepy crawlys around.";
            }
        }

        public override object Complete
        {
            get
            {
                return "You killed a bunch of those creepy crawlys? Great, maybe I'll actually be able to walk to the cemetery now. Here's your reward.";
            }
        }

        public CreepyCrawlysQuest()
        {

            // SlayObjective takes the creature type, a display label and a kill count of 20, with
            // no item image or hue arguments.
            AddObjective(new SlayObjective(typeof(CreepyCrawly), "Creepy Crawly", 20));
            // A candy bag is the reward here, which matches the Uncomplete text of the candy fetch
            // quests that point players to quests paying out candy bags.
            AddReward(new BaseReward(typeof(CandyBagB), "A bag of candy"));

        }
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The version int follows the base data.
            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // Reads back the version so the stream position matches Serialize.
            reader.ReadInt();
        }
    }
}
