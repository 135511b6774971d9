/*
 * Defines a gathering quest in which the player brings back five wrapped gifts. Its text
 * properties drive the quest dialog, and the constructor sets up one obtain objective and one
 * typed reward. Reward handing is left to the base quest.
 */
using System;
using Server.Items;

namespace Server.Engines.Quests
{
	public class GiftBoxQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Christmas Gift Gathering";
			}
		}

		public override object Description
		{
			get
			{
				return
					@"Help!  It has been reported that Santa Claus has crashed somewhere in Sosaria while doing a practice run with his sleigh.  This run also involves ensuring the sleigh can handle the weight of the magic gift boxes.  These gift boxes are special as they are very light weight and are multiplied on a as needed bassis.<br><br>At impact, these gifts have been scattered and must be found so they can be returned to the North Pole for final inspection, then delivered to everyone on Christmas. Locate the crash site, retrieve 5 gift boxes and bring them to me. ";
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
				return "Locate the crash site, retrieve 5 gift boxes and bring them to me.";
			}
		}

		public override object Complete
		{
			get
			{
				return "Thank you!  In the spirit of Christmas, here is some decoration for your house";
			}
		}

		public GiftBoxQuest()
		{
			// The last argument is rolled once per quest instance from 18082 to 18086, since
			// Utility.Random with a start and a count returns values from the start up to start
			// plus count minus one.
			AddObjective( new ObtainObjective( typeof( WrappedChristmasGift ), "Magical Christmas Gift Box", 5, Utility.Random(18082, 5) ) );
			// Unlike the slaying quest, this reward entry carries the bag type, and GiveRewards
			// below adds nothing of its own.
			AddReward( new BaseReward( typeof( ChristmasDecorationBag ), "Christmas Decoration" ) );
		}

		public override void GiveRewards()
		{
			base.GiveRewards();
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Version 0 is written after the base data and read back in the same place.
			writer.Write( (int)0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
