/*
 * Defines the Brewed Awakenings fetch quest that Bathilda offers. The five text properties return
 * fixed dialogue strings for the quest's stages. The constructor registers one ObtainObjective
 * asking for 15 Red Licorice and one HalloweenBrew reward through the BaseQuest AddObjective and
 * AddReward helpers. The quest keeps no fields of its own, so serialization only adds a version
 * number after the base data.
 */
using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;

namespace Server.Engines.Quests
{
    public class BrewedAwakeningsQuest : BaseQuest
    {
        public override object Title
        {
            get
            {
                return "Brewed Awakenings";
            }
        }

        public override object Description
        {
            get
            {
                return "I've got a hankering for some red licorice right now. You wouldn't think witches would like that kind of stuff, but we do! Too bad I can't leave this cauldron of brew to go get some. Can you bring some to me?";
            }
        }

        public override object Refuse
        {
            get
            {
                return "That's too bad. I guess I'll have to go get red licorice once this brew is done.";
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
                return "Thank you so much for bringing me some red licorice. Take some of this halloween brew as your reward.";
            }
        }

        public BrewedAwakeningsQuest()
        {

            // Only the item type, the label and the count of 15 are read by this code; the
            // remaining arguments go straight to ObtainObjective.
            AddObjective(new ObtainObjective(typeof(RedLicorice), "Red Licorice", 15, 0xF8A, 0, 39));
            AddReward(new BaseReward(typeof(HalloweenBrew), "Halloween Brew"));

        }
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The version int is written after the base data, and Deserialize reads it back at the
            // same point in the stream. Keep the two methods in step if fields are ever added.
            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // The value is read so the stream stays aligned; with a single version 0 layout there
            // is nothing to branch on.
            reader.ReadInt();
        }
    }
}
