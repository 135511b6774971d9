/*
 * Defines the Ribbit! Ribbit! quest that Helga offers. The player must bring back five different
 * shrunk frog items, one of each colour. Three of them have hints rewarded elsewhere: the green
 * frog through Corgan's IDreamOfSwirlsQuest, the black frog through Leopold's
 * SomethinForMunchinQuest and the blue frog through Cenred's CandyIsDandyQuest. Completing it
 * rewards a CostumeFrog. DoneOnce is overridden to true, and only a version number is saved beyond
 * the base state.
 */
using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;
using Server.Mobiles;

namespace Server.Engines.Quests
{
    public class RibbitRibbitQuest : BaseQuest
    {
        /// <summary>
        /// Returning true sets the BaseQuest repeat flag; the base class decides how that limits
        /// repeats.
        /// </summary>
        public override bool DoneOnce{ get{ return true; } }

        public override object Title
        {
            get
            {
                return "Ribbit! Ribbit!";
            }
        }

        public override object Description
        {
            get
            {
                // The Description tells players to take a shrinking staff from a table; this class
                // neither creates nor hands out that staff.
                return "Oh drat! I leave this pen open for a single minute and some of my frogs escaped. Those crafty amphibians are probably miles away by now but if I don't get them back I'm going to be even more furious than I am right now!<br><br>You look like you're an avid frog catcher, you should definitely do me a favor. Grab a shrinking staff off that table and set out to find my frogs.<br><br>The frogs that I am missing are green, black, orange, blue and red. You'll have to get pretty close to them to be able to use the staff to shrink them up. They are likely scattered all over the place by now, hiding out of view so there's likely one in each area.<br><br>Are you ready to accept my quest?";
            }
        }

        public override object Refuse
        {
            get
            {
                return "Alright sprout. Come back when you think you're ready to accept my quest";
            }
        }

        public override object Uncomplete
        {
            get
            {
                return "Back already? Remember that my frogs are probably all over the place";
            }
        }

	public override object Complete
	{
		get
		{
			return "Goodness me, you've actually found all my frogs. Thank you so much! Here, take this reward as thanks for helping me out.";
		}
	}

	public RibbitRibbitQuest()
	{
		// The five objectives share the same image argument and a count of 1, and differ only in
		// item type, label and final argument.
		AddObjective( new ObtainObjective( typeof( ShrunkGreenFrog ), "Green Frog", 1, 0x2130, 0, 1155 ) );
		AddObjective( new ObtainObjective( typeof( ShrunkBlackFrog ), "Black Frog", 1, 0x2130, 0, 1175 ) );
		AddObjective( new ObtainObjective( typeof( ShrunkOrangeFrog ), "Orange Frog", 1, 0x2130, 0, 1161 ) );
		AddObjective( new ObtainObjective( typeof( ShrunkBlueFrog ), "Blue Frog", 1, 0x2130, 0, 1156 ) );
		AddObjective( new ObtainObjective( typeof( ShrunkRedFrog ), "Red Frog", 1, 0x2130, 0, 1157 ) );
		// A single reward is registered for the whole set of five objectives.
		AddReward( new BaseReward( typeof( CostumeFrog ), "Frog Costume" ) ); 
	}

	public override void Serialize( GenericWriter writer )
	{
		base.Serialize( writer );
		// The version int is written after the base data.
		writer.Write( (int) 0 ); // version
	}

	public override void Deserialize( GenericReader reader )
	{
		base.Deserialize( reader );
		// Consumes the version so the stream position matches Serialize.
		reader.ReadInt();
	}
}
}
