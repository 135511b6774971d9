/*
 * Deliver quest for the hideous doll. The constructor registers one objective, carrying one
 * HideousDoll to a Maple NPC, and one reward, a stuffed ancient hell hound. The five text
 * properties only return fixed strings. HideousDoll's Quests list points back at this class, which
 * is how the item opens it.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Regions;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class CrabbyOldCowQuest : BaseQuest
    {
		public override object Title { get { return "Crabby Old Cow"; } }

		public override object Description
        {
			get
			{
				return "This hideous doll looks like it might belong to a young witch in the area. You should return it to the girl.";
            }
        }
	
		public override object Refuse
        {
			get
			{ 
				return "It's probably best to return the hideous doll, but for now you put it aside.";
            }
        }
		
		public override object Uncomplete
        {
			get
			{
				return "I'm sure the young witch is probably searching for this doll as we speak.";
           }
        }
		
		public override object Complete
        {
			get
			{ 
				return "You got my doll back! That crabby old cow Gladis took it from me, then hid it in her house. I could never reach it because I didn't know how to use her teleporter. None of the adults believed that she took it, but she did! Here, you can have this stuffed animal my mom gave me so that I would quit talking about my lost doll"; 
			}
        }

	    public CrabbyOldCowQuest()
        {
            // Arguments in order are the item type, its display name, a count of 1, the
            // recipient's type and display name, then 3600, the same figure as HideousDoll's
            // Lifespan.
            AddObjective(new DeliverObjective(typeof(HideousDoll), "Hideous Doll", 1, typeof(Maple), "Maple (Wormwood)", 3600));
            AddReward(new BaseReward(typeof(StuffedAncientHellHound), "A stuffed, ancient hell hound"));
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
