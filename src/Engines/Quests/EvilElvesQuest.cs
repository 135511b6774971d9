/*
 * Defines a Christmas slaying quest. Its text properties supply the title, description and
 * progress messages. The constructor picks one of three dark elf kinds for a ten-kill objective.
 * GiveRewards hands over a decoration bag and then runs the base reward step. Beyond the base
 * quest's data, the quest saves only a version number.
 */
using System;
using Server.Items;
using Server.Mobiles;

namespace Server.Engines.Quests
{
	public class EvilElvesQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Chaos in Santa's Village";
			}
		}

		public override object Description
		{
			get
			{
				return
					@"Oh, I am so glad you came, I've been hoping someone manages to get in here to help us.  Look, this is not how things are normally ran here.  I hate to cut into your fun, but see, the village is being run down by evil elves and we need your help to eradicate them!  No tour, sorry. <br><br>We have been building a whole new wing to accomodate more machines and making the work place better but durring the early construction process, it seems some ninjas have snuck in and are trying to take over.  They are actually evil elves who want to ruin Christmas.<br><br>Please go out and slay some of them and help us restore this place.  The incinerator is also acting funny and throwing out magic smoke, so just leave the bodies there and we'll figure something out!";
			}
		}

		public override object Refuse
		{
			get
			{
				return 1073921;
			}
		}

		public override object Uncomplete
		{
			get
			{
				return "Slay some evil elves, we are counting on you!";
			}
		}

		public override object Complete
		{
			get
			{
				return "Thank you!  In the spirit of Christmas, here is some decoration for your house";
			}
		}

		public EvilElvesQuest()
		{
			// Utility.Random(3) yields 0, 1 or 2, so exactly one case runs and each new quest
			// instance carries a single objective; a roll of 1, for example, asks for ten fencers.
			switch ( Utility.Random( 3 ) )
			{
				case 0: AddObjective( new SlayObjective( typeof( DarkAssassinElfArcher ), "Dark Assassin Elf Archer", 10 ) ); break;
				case 1: AddObjective( new SlayObjective( typeof( DarkAssassinElfFencer ), "Dark Assassin Elf Fencer", 10 ) ); break;
				case 2: AddObjective( new SlayObjective( typeof( DarkElfTrooper ), "Dark Elf Trooper", 10 ) ); break;
			}

			// This reward entry is built from a name alone; the item the player actually receives
			// is created in GiveRewards.
			AddReward( new BaseReward( "Christmas Decoration" ) );
		}

		public override void GiveRewards()
		{
			// The bag is built with 15 passed to its constructor and given to Owner before
			// base.GiveRewards runs.
			Owner.GiveItem( new ChristmasDecorationBag( 15 ) );
			base.GiveRewards();
		}
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Version 0 follows the base data, and Deserialize reads it back from the same
			// position.
			writer.Write( (int)0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
