/*
 * Slay quest offered by Gretel. The constructor adds one SlayObjective for SwampRotworm with a
 * count of 15 and one reward, CandyBagD. Description, Refuse, Uncomplete and Complete return fixed
 * strings, and Serialize and Deserialize only add a version number after the base data.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Regions;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class InARotOfTroubleQuest : BaseQuest
    {
		public override object Title { get { return "In A Rot Of Trouble"; } }

		public override object Description
        {
			get
			{
				// Built from concatenated literals. The break tags separate paragraphs, and the
				// trailing spaces keep words apart where the pieces join.
				return "I've had it with those rotworms! They keep coming in and devouring my specimens. They are attracted to the smell of rot.<br><br>" +
				"Head out and slay the lot of them before they devour everything in here!<br><br>Before you go, watch out for their blood poisoning attack. It can cause " +
				"you to lose your target focus in mid battle. " +
				"There will be a reward once you've completed your task.";
            }
        }
	
		public override object Refuse
        {
			get
			{ 
				return "Oh great, now I'll have to find a scent barrier for these specimens!";
            }
        }
		
		public override object Uncomplete
        {
			get
			{
				return "Oh the rotworms are all over these swamps. You really can't miss em.";
           }
        }
		
		public override object Complete
        {
			get
			{ 
				return "It smells a little less rotten around these swamps so I take it you've completed my task. Here, take this reward."; 
            }
        }

        public InARotOfTroubleQuest()
        {
            // The creature type and the reward type are both written with their namespace.
            AddObjective(new SlayObjective(typeof(Server.Mobiles.SwampRotworm), "Swamp Rotworm", 15));
            AddReward(new BaseReward(typeof(Server.Items.CandyBagD), "A bag of candy"));
        }
		
		public override void Serialize(GenericWriter writer)
        {
			base.Serialize(writer);
			// Version 0 follows the base data, and Deserialize reads the int back so the stream
			// stays aligned.
			writer.Write((int)0);
		}

		public override void Deserialize(GenericReader reader)
        {
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
