/*
 * Defines the I Dream Of Swirls fetch quest that Corgan offers. The text properties return fixed
 * dialogue. The constructor asks for 20 NougatSwirl items and rewards a GreenFrogHintScroll. That
 * scroll links to the ShrunkGreenFrog objective of Helga's RibbitRibbitQuest. Serialization adds
 * only a version number to the base quest state.
 */
using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;

namespace Server.Engines.Quests
{
    public class IDreamOfSwirlsQuest : BaseQuest
    {
        public override object Title
        {
            get
            {
                return "I Dream Of Swirls";
            }
        }

        public override object Description
        {
            get
            {
                return "I love nougat swirls but my wife Tabitha never keeps any around the house. If you bring me a bunch of them, I'll tell you a secret about this house that may be of interest to you";
            }
        }

        public override object Refuse
        {
            get
            {
                return "Alright, I understand. Nougat swirls are hard to find these days.";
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
                return "Thank you so much for bringing me some nougat swirls. Take this hint scroll as your reward, just don't let Tabitha know I let you in on this secret!";
            }
        }

        public IDreamOfSwirlsQuest()
        {

            // Twenty NougatSwirl items are required; the label "Nougat Swirl" is display text
            // only.
            AddObjective(new ObtainObjective(typeof(NougatSwirl), "Nougat Swirl", 20, 0x4690, 0, 0));
            // The reward label is the generic "A hint scroll"; the item actually granted is
            // decided by the GreenFrogHintScroll type.
            AddReward(new BaseReward(typeof(GreenFrogHintScroll), "A hint scroll"));

        }
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The version int is written after the base quest data.
            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // Reads the version back; there is a single layout.
            reader.ReadInt();
        }
    }
}
