/*
 * Defines the Flew Out Too Far escort quest. Instead of items or kills, it registers one
 * EscortObjective whose destination is given as the text "Brunella in Wormwood", and it rewards a
 * SorceressOfTheNightHintScroll. SorceressOfTheNight is one of the kill targets in
 * MasterOfEvilQuest. The quest also overrides ForceRemember to return true, unlike the other
 * quests here.
 */
using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;
using Server.Mobiles;

namespace Server.Engines.Quests
{
    public class FlewOutTooFarQuest : BaseQuest
    {
        /// <summary>
        /// Returning true changes a BaseQuest flag; what the flag controls is decided by BaseQuest,
        /// not here.
        /// </summary>
        public override bool ForceRemember { get { return true; } }
        public override object Title
        {
            get
            {
                return "Flew Out Too Far";
            }
        }

        public override object Description
        {
            get
            {
                return "Such a joy being able to fly. Swooping high and low through the twisted trees, finding the most delicious bugs to snack on. Unfortunately, I've flown out too far and now I can't find my way back. I need to get back to Brunella, she'll be expecting me back soon with a plate of ticks ready to eat. I've flown over to the Land Of Mist and heard some secrets about a strange sorceress. If you escort me, I'll let you in on theses secrets!";	
            }
        }

        public override object Refuse
        {
            get
            {
                return "Okay, I'll eventually fly back to Brunella. Thanks anyways.";
            }
        }

        public override object Uncomplete
        {
            get
            {
                return "Brunella should be in Wormwood somewhere.";
            }
        }

        public override object Complete
        {
            get
            {
                return "Thank you so much for bringing me back to Brunella. I know a few secrets about the Sorceress Of The Night. I wrote down everything I know on this scroll";
            }
        }

        public FlewOutTooFarQuest()
        {

            // The objective receives only a descriptive destination string; this class names no
            // escorted mobile or target location object.
            AddObjective(new EscortObjective("Brunella in Wormwood"));
            AddReward(new BaseReward(typeof(SorceressOfTheNightHintScroll), "A hint scroll"));

        }
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The version int follows the base data, as in the other quests.
            writer.Write( (int) 0 ); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // Consumes the version so later reads stay aligned.
            reader.ReadInt();
        }
    }
}
