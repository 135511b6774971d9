/*
 * Defines a collection quest whose objective is built on the CandiedApple type with the number 25
 * and whose reward is a SmallWeb. Hanzel offers it. The text properties return fixed dialog, and
 * the completion text invites players to come back with more apples.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public class TheOnlyFruitIllEatQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "The Only Fruit I'll Eat";
			}
		}

		public override object Description
		{
			get
			{
				// The literals are joined with + into one string, and <br><br> starts a new
				// paragraph.
				return( "I hate all fruit except for apples which have been smothered in sugary syrup!. I adore candied apples and " +
						"can never get enough of them. I think you should get me some of these candied apples, you look like " +
						"the kind of person who can get candy whenever they want!<br><br>" +
						"Bring me back enough apples and I'll weave a spiderweb for you out of the gossamer I went out to collect.");
			}
		}

		public override object Refuse
		{
			get
			{
				return "Shucks, I was really banking on you getting me some candied apples!";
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
				return "Thank you so much for bringing me some candied apples. I just finished weaving this spider web so you can " +
					"have it. Come back to see me if you get some more candied apples";
			}
		}

		public TheOnlyFruitIllEatQuest()
		{
			// The ObtainObjective gets the item type, a display name, 25 and three further
			// numbers, which are passed as they stand.
			AddObjective( new ObtainObjective( typeof( CandiedApple ), "Candied Apple", 25, 0x9D0, 0, 1194 ) );
			AddReward( new BaseReward( typeof( SmallWeb ), "A small spider web" ) );
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// The literal 0 is an int in C#, so this calls the same Write(int) overload as the
			// (int) 0 casts elsewhere, and Deserialize's ReadInt still matches it.
			writer.Write( 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			// The version is read after the base data, in the same order Serialize wrote it.
			int version = reader.ReadInt();
		}
	}
}
