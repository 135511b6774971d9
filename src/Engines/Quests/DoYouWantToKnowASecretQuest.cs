/*
 * Defines the Do You Want To Know A Secret fetch quest that Hagatha offers. The text properties
 * return fixed dialogue. The constructor asks for 20 CherryLolipop items and rewards a
 * DerangedWitchHint. DerangedWitch is also one of the four kill targets in Lars's
 * MasterOfEvilQuest, so this hint feeds into that quest. Only a version number is saved beyond the
 * base state.
 */
using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;

namespace Server.Engines.Quests
{
    public class DoYouWantToKnowASecretQuest : BaseQuest
    {
        public override object Title
        {
            get
            {
                return "Do You Want To Know A Secret?";
            }
        }

        public override object Description
        {
            get
            {
                return "That crazy ol' bat of a witch Ethel has finally snapped. If you ask me, it was about time she got locked up in that house. Always wanting more and more power so that we could all bow down before her. Hah, now look where she is.<br><br>I happen to know a delicious secret about Ethel's 'reflect' attack and I'll tell you it if you get me some cherry lolipops!";
            }
        }

        public override object Refuse
        {
            get
            {
                return "Fine, I'll just hold on to this hint scroll and dangle it in front of your face until you give in!";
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
                // The Complete text is longer than the other quests' texts and includes formatting
                // tags around the narrated action. The reward itself comes from the BaseReward
                // added in the constructor, not from this text.
                return "Oh give me those! *om nom nom nom*. What are you still doing here? Ohhhh you want that hint scroll? HAH can't have it bwhahahahaha<br><br><i>You knock the witch over, grabbing the hint scroll from her hands</i><br><br>Rats, I've been foiled! Those cherry lolipops were barely worth the hassle.";
            }
        }

        public DoYouWantToKnowASecretQuest()
        {

            // Asks for 20 CherryLolipop; the type passed here decides which item the objective
            // refers to, while the string is only its label.
            AddObjective(new ObtainObjective(typeof(CherryLolipop), "Cherry Lolipop", 20, 0x468D, 0, 0));
            AddReward(new BaseReward(typeof(DerangedWitchHint), "A hint scroll"));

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
