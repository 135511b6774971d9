using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;
using Server.Mobiles;

namespace Server.Engines.Quests
{
    public class IveGotABoneToPick : BaseQuest
    {
        public override object Title
        {
            get
            {
                return "I've Got A Bone To Pick";		
            }
        }

        public override object Description
        {
            get
            {
                return "Hello there. I am Ivanna, Lars' wife. When my husband was an apprentice reaper to the dread Malevolent, he spoke of the foul beasts she conjured up with her reaper magic.<br><br>The bone hound is an abomination. They are brought into this world from the very depths of the underworld. The mere sight of them is a thing of nightmares.<br><br>Go out and slay these creatures, for they do not belong in this world.";
            }
        }

        public override object Refuse
        {
            get
            {
                return "Such a dire task. Your refusal is expected.";
            }
        }

        public override object Uncomplete
        {
            get
            {
                // This dialogue describes a dependency on Lars's key, but nothing in this class
                // checks that the player holds it.
                return "The bone hounds lurk in the Boneyard. This is Malevolent's lair so be very careful. You will need the key from my husband Lars before you can travel there";
            }
        }

        public override object Complete
        {
            get
            {
                return "You have done the world a great favor. Take this as a reward. We do not have much but I hope you accept this as a token of my gratitude.";
            }
        }

        public IveGotABoneToPick()
        {

            // Five kills are required, fewer than the 20 in CreepyCrawlysQuest.
            AddObjective(new SlayObjective(typeof(BoneHound), "Bone Hound", 5));
            // Rewards the CandyBagH type, a different bag type from the CandyBagB given by
            // CreepyCrawlysQuest.
            AddReward(new BaseReward(typeof(CandyBagH), "A bag of candy"));

        }
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The version int is written after the base data.
            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // Reads back the version so the stream stays aligned.
            reader.ReadInt();
        }
    }
}
