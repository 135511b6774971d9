/*
 * Defines the It's Bad For The Teeth fetch quest that Mathilda offers. The text properties return
 * fixed dialogue. The constructor asks for 25 RockCandy, the largest item count among the fetch
 * quests shown, and rewards a StaffOfSparks. Beyond the base state, only a version int is saved.
 */
using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;

namespace Server.Engines.Quests
{
    public class ItsBadForTheTeeth : BaseQuest
    {
        public override object Title
        {
            get
            {
                return "It's Bad For The Teeth";
            }
        }

        public override object Description
        {
            get
            {
                return "I just love a good handful of rock candy! My teeth just shatter when I eat the stuff, it gives me such a beautiful smile. If you find any rock candy, bring it to me.";
            }
        }

        public override object Refuse
        {
            get
            {
                return "*Groan*. I guess I'll have to do without rock candy then.";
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
                return "Thank you so much for bringing me this rock candy. Take this staff of sparks as a reward.";
            }
        }

        public ItsBadForTheTeeth()
        {

            // Twenty-five RockCandy are required; the item type passed here, not the label, names
            // what must be brought.
            AddObjective(new ObtainObjective(typeof(RockCandy), "Rock Candy", 25, 0x105D, 0, 63));
            // Unlike the hint-scroll quests, the reward here is a StaffOfSparks, with its own
            // label.
            AddReward(new BaseReward(typeof(StaffOfSparks), "Staff of Sparks"));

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

            // Consumes the version int in the same order.
            reader.ReadInt();
        }
    }
}
