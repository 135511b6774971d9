/*
 * Obtain quest offered by Willow. The constructor adds one ObtainObjective for 25 Taffy and one
 * reward, PumpkinKingHintScroll. Unlike the deliver quests, nothing here names a recipient NPC.
 * The text properties return fixed strings.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Regions;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class TaffyForCluesQuest : BaseQuest
    {
		public override object Title { get { return "Taffy For Clues"; } }

		public override object Description
        {
			get
			{
				// Two literals joined with plus, where the break tags start a new paragraph before
				// the request.
				return "Selena's gotten herself into a lot of trouble with the evil pumpkin curse. I think I've found a way to protect again the pumpkin king's curses but I'm not going to give this information up willingly.<br><br>" +
				"Bring me some taffy. It's my favorite candy although most people here don't like it. It shouldn't be too hard to get so hop to it!"; 
            }
        }
	
		public override object Refuse
        {
			get
			{ 
				return "Alright then, I'll just hold on to this hint scroll then!";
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
				return "Yay! I finally got some taffy. Thanks a lot. Here, take this hint scroll. It will tell you a few tips about the Pumpkin King and will give you a bonus at the battle"; 
            }
        }

	    public TaffyForCluesQuest()
        {
            // Arguments are the item type, a display name and a count of 25, then 0x469D, 0 and 0,
            // passed through as given. WhiteAsSnowQuest uses the same shape with different
            // numbers.
            AddObjective(new ObtainObjective(typeof(Server.Items.Taffy), "Taffy", 25, 0x469D, 0, 0));
            AddReward(new BaseReward(typeof(Server.Items.PumpkinKingHintScroll), "A hint scroll"));
        }
		
		public override void Serialize(GenericWriter writer)
        {
			base.Serialize(writer);
			writer.Write((int)0);
		}

		public override void Deserialize(GenericReader reader)
        {
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
