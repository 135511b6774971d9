/*
 * Deliver quest for the ancient cauldron. Its one objective asks for one AncientCauldron to be
 * taken to a Bathilda NPC, and the reward is DerangedWitchKey. AncientCauldron lists this class as
 * its quest, which is how finding the item starts it, and the text properties return fixed
 * strings.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Regions;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class WheresMyCauldronQuest : BaseQuest
    {
		public override object Title { get { return "Where did I put that Cauldron?"; } }

		public override object Description
        {
			get
			{
				return "This ancient cauldron looks like it might belong to one of the witches in the Wormwood. You should probably return it. There might even be a reward for finding it!";
            }
        }
	
		public override object Refuse
        {
			get
			{ 
				return "It's probably best to return the cauldron, but for now you put it aside.";
            }
        }
		
		public override object Uncomplete
        {
			get
			{
				return "I'm sure the witch is probably looking for this cauldron right now.";
           }
        }
		
		public override object Complete
        {
			get
			{ 
				return "My cauldron! Where did you find it?! Hagatha took it and hid it in her house? THAT WITCH, SHE'LL PAY FOR THIS! Thanks once again. Here, take this key as a reward. It was entrusted to me by Mathilda the witch but I'm sure she won't miss it!"; 
			}
        }

	    public WheresMyCauldronQuest()
        {
            // The last argument is 600 here, while the other deliver quests in this set pass 3600
            // and AncientCauldron's Lifespan is 3600.
            AddObjective(new DeliverObjective(typeof(AncientCauldron), "Ancient Cauldron", 1, typeof(Bathilda), "Bathilda (Wormwood)", 600));
            AddReward(new BaseReward(typeof(DerangedWitchKey), "A haunted house key (Deranged Witch)"));
        }
		
		public override void Serialize(GenericWriter writer)
        {
			base.Serialize(writer);
			// Version 0 goes after the base data, and Deserialize reads it back in the same order.
			writer.Write((int)0);
		}

		public override void Deserialize(GenericReader reader)
        {
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
