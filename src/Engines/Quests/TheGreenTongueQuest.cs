/*
 * Defines a collection quest whose objective is built on the LimeLolipop type with the number 15
 * and whose reward is a RubySlippersHintScroll. Ash offers it. The text properties return fixed
 * dialog, and the Uncomplete text points players toward other quests that give candy.
 */
using Server;
using Server.Mobiles;
using Server.Items;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class TheGreenTongueQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "The Green Tongue";
			}
		}

		public override object Description
		{
			get
			{
				return( "I want my tongue to be as green as the swamps! I must eat a lot of lime lolipops! Go get me a bunch" );
			}
		}

		public override object Refuse
		{
			get
			{
				return "Wahhhhh....I could turn you into a toad you know!";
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
				return( "Ohhh check out my tongue now. It's hideously green, mom will be so proud. Here, take this. I found this secret " +
						"location while playing outside one day. There were some pretty ruby slippers in there." );
			}
		}

		public TheGreenTongueQuest()
		{
			// The ObtainObjective gets the item type, a display name, 15 and three further
			// numbers, which are passed as they stand.
			AddObjective( new ObtainObjective( typeof( LimeLolipop ), "Lime Lolipop", 15, 0x468F, 0, 0 ) );
			AddReward( new BaseReward( typeof( RubySlippersHintScroll ), "A hint scroll" ) );
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state comes first and version 0 second, and Deserialize must read in that same
			// order.
			base.Serialize( writer );

			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
