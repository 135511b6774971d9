/*
 * Deliver quest for the crystal ball. Its one objective asks for a single MathildasCrystalBall to
 * be taken to a Mathilda NPC, and the reward is a bone container. MathildasCrystalBall lists this
 * class as its quest, so that item opens it, and the text properties just return fixed strings.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Regions;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class CrystalWhereArtThouQuest : BaseQuest
    {
		public override object Title { get { return "Crystal Where Art Thou?"; } }

		public override object Description
        {
			get
			{
				return "This crystal ball looks like it might belong to one of the witches in the Wormwood. You should probably return it. There might even be a reward for finding it!";
            }
        }
	
		public override object Refuse
        {
			get
			{ 
				return "It's probably best to return the crystal ball, but for now you put it aside.";
            }
        }
		
		public override object Uncomplete
        {
			get
			{
				return "I'm sure the witch is probably looking for this crystal ball right now.";
           }
        }
		
		public override object Complete
        {
			get
			{ 
				return "My crystal ball! Where did you find it?! It must have fallen out of my pocket during my last stroll out. Thanks once again. Here, take this bone container as a reward."; 
			}
        }

	    public CrystalWhereArtThouQuest()
        {
            // Count of 1, and a final 3600 that matches the crystal ball's Lifespan. The two
            // strings are the display names given to the objective.
            AddObjective(new DeliverObjective(typeof(MathildasCrystalBall), "Crystal Ball", 1, typeof(Mathilda), "Mathilda (Wormwood)", 3600));
            AddReward(new BaseReward(typeof(BoneContainer), "A bone container"));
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
