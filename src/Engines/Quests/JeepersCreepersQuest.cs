/*
 * Slay quest offered by Marilyn. The constructor adds one SlayObjective for CarrionCreeper with a
 * count of 10 and one CandyBagF reward. The text properties return fixed strings, and
 * serialization adds only a version number after the base data.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Regions;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class JeepersCreepersQuest : BaseQuest
    {
		public override object Title { get { return "Jeepers Creepers"; } }

		public override object Description
        {
			get
			{
				// Two literals joined with plus, where the break tags make a paragraph break
				// before the second sentence.
				return "Ohhh those carrion creepers keep ruining my garden. They creep on it and get nasty slime all over my herbs, which kills them. As much as I enjoy the look of dead plants, they just won't do for my alchemy.<br><br>" +
				"Slaughter the lot of them and I'll give you some candy"; 
            }
        }
	
		public override object Refuse
        {
			get
			{ 
				return "Grand. I'll have to find a shovel and do it myself then!";
            }
        }
		
		public override object Uncomplete
        {
			get
			{
				return "Check around the woods, that's where the nasty things lurk around.";
           }
        }
		
		public override object Complete
        {
			get
			{ 
				return "Awesome, my plants are already looking better. I just hope those carrion creepers don't return. Here's your bag of candy."; 
            }
        }

        public JeepersCreepersQuest()
        {
            // CarrionCreeper is unqualified here and resolves through the using directives, while
            // the reward type is written with its namespace.
            AddObjective(new SlayObjective(typeof(CarrionCreeper), "Carrion Creeper", 10));
            AddReward(new BaseReward(typeof(Server.Items.CandyBagF), "A bag of candy"));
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
