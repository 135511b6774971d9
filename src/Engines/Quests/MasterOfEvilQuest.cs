/*
 * Defines the Master of Evil quest that Lars offers. It combines four separate SlayObjectives, one
 * kill each of PumpkinKing, DerangedWitch, Herpekitus and SorceressOfTheNight, and rewards a
 * MalevolentKey. Hint scrolls from DoYouWantToKnowASecretQuest and FlewOutTooFarQuest name two of
 * these bosses, and IveGotABoneToPick's dialogue points players back here for the key. Like the
 * other quests, it persists only a version number on top of BaseQuest's data.
 */
using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;
using Server.Mobiles;

namespace Server.Engines.Quests
{
    public class MasterOfEvilQuest : BaseQuest
    {
        public override object Title
        {
            get
            {
                return "Master of Evil";
            }
        }

        public override object Description
        {
            get
            {
                return "The grim reaper Malevolent has grown strong. I used to be her apprentice, training as the next reaper, but I was forced to abandon the idea. She used to be a fair reaper, but she became corrupt and abused her power. Now death sustains her, she no longer feels compassion or fairness in her judgement.<br><br>I am the only one left alive who holds the key to the Boneyard, her domain.<br><br>If you are strong enough to defeat her, show your strength and I will reward you with the key to the Boneyard and her home. I warn you, my task is not for the faint-hearted. Accept my quest only if you are truly prepared.";
            }
        }

        public override object Refuse
        {
            get
            {
                return "I understand that you are not yet ready for such a task. Return to me when you are ready.";
            }
        }

        public override object Uncomplete
        {
            get
            {
                // The Uncomplete text is static; it does not list which of the four bosses are
                // still needed.
                return "Kill all the boss monsters on my list, then return to me.";
            }
        }

        public override object Complete
        {
            get
            {
                return "You have shown strength, wisdom and courage in battle. I grant you the key to the Boneyard and to Malevolent's domain. For the sake of all of humanity, rid the world of this corrupted reaper. Release the souls of the dead from her torment. Take caution as she will find every way possible to destroy you.";
            }
        }

        public MasterOfEvilQuest()
        {

            // Each boss gets its own objective with a count of 1, added in this order, rather than
            // one objective covering several types.
            AddObjective(new SlayObjective(typeof(PumpkinKing), "Pumpkin King", 1));
            AddObjective(new SlayObjective(typeof(DerangedWitch), "Deranged Witch", 1));
            AddObjective(new SlayObjective(typeof(Herpekitus), "Herpekitus", 1));
            AddObjective(new SlayObjective(typeof(SorceressOfTheNight), "Sorceress of the Night", 1));
            // The reward label says it is a haunted house key; the granted item is whatever the
            // MalevolentKey type creates.
            AddReward(new BaseReward(typeof(MalevolentKey), "A haunted house key (Malevolent)"));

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

            // Reads the version int back in the same position.
            reader.ReadInt();
        }
    }
}
