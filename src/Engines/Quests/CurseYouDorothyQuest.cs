/*
 * Deliver quest for the ruby slippers. The single objective wants one RubySlippers brought to a
 * Grindol NPC, and completing it grants HerpekitusKey. RubySlippers names this class in its Quests
 * list, which ties the found item to the quest. Everything else returns fixed text or writes a
 * version number.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Regions;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class CurseYouDorothyQuest : BaseQuest
    {
		public override object Title { get { return "Curse You Dorothy!"; } }

		public override object Description
        {
			get
			{
				return "Hmmmm, wasn't Grindol going on about needing her ruby slippers to take down Herpekitus' barrier of roots? We should probably bring these back to her"; 
            }
        }
	
		public override object Refuse
        {
			get
			{ 
				return "It's probably best to return these ruby slippers, but for now you put it aside.";
            }
        }
		
		public override object Uncomplete
        {
			get
			{
				return "Grindol is looking for these ruby slippers. Better bring them back right away";
           }
        }
		
		public override object Complete
        {
			get
			{ 
				// The break tags split this message into paragraphs, so keep them when editing the
				// wording.
				return "My ruby slippers! Oh my goodness it's been years since I've seen these!<br><br>That brat Dorothy crushed me with her house then stole em off my feet! How RUDE! On top of that, it took eternity to get a res. Lousy munchkins.<br><br>Here, grab this key to the haunted house I trapped Herpekitus in. Now that I have my ruby slippers, I can freeze his roots to let you inside. Don't let us down. Stop Herpekitus from growing! "; 
			}
        }

	    public CurseYouDorothyQuest()
        {
            AddObjective(new DeliverObjective(typeof(RubySlippers), "Ruby Slippers", 1, typeof(Grindol), "Grindol (Wormwood)", 3600));
            // The reward is listed by type, and the string is only the description given for it.
            AddReward(new BaseReward(typeof(HerpekitusKey), "A haunted house key (Herpekitus)"));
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
