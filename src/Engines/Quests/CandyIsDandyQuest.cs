/*
 * Defines the Candy Is Dandy fetch quest that Cenred offers. The text properties return fixed
 * dialogue. The constructor asks for 10 Wrapped Candy and rewards a BlueFrogHintScroll. That
 * scroll ties this quest to Helga's RibbitRibbitQuest, which needs a ShrunkBlueFrog. Only a
 * version number is persisted beyond what BaseQuest saves.
 */
using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;

namespace Server.Engines.Quests
{
    public class CandyIsDandyQuest : BaseQuest
    {
        public override object Title
        {
            get
            {
                return "Candy Is Dandy";
            }
        }

        public override object Description
        {
            get
            {
                // The Description string uses line-break tags to split the request into two
                // paragraphs when it is shown.
                return "I wish Alvared would share some of that candy, but he says we need to ration our sweets. We haven't much food in this area, but it would be nice to have something to snack on.<br><br>If you pursuade him to give up some of that candy, I've got a helpful hint for you";	
            }
        }

        public override object Refuse
        {
            get
            {
                return "Alright, suit yourself.";
            }
        }

        public override object Uncomplete
        {
            get
            {
                return "If you're looking for candy, some of the other witches or druids might offer you some quests with a bag of candy as the reward.";
            }
        }

        public override object Complete
        {
            get
            {
                return "Ohhh look at all these lovely wrapped candies. Many thanks. I spotted an exotic blue frog around here many nights ago. Perhaps a witch from Wormwood is looking for it.";
            }
        }

        public CandyIsDandyQuest()
        {

            // The count of 10 here is lower than the 20 asked by the other candy quests shown in
            // this document.
            AddObjective(new ObtainObjective(typeof(WrappedCandy), "Wrapped Candy", 10, 0x469E, 0, 0));
            AddReward(new BaseReward(typeof(BlueFrogHintScroll), "A hint scroll"));

        }
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // The version is appended after base data, in the order Deserialize reads it.
            writer.Write( (int) 0 ); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // Consumes the version int; version 0 is the only layout.
            reader.ReadInt();
        }
    }
}
