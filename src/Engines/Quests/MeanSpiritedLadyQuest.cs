/*
 * Describes a kill quest that targets ladies of the mist. The text properties hold the quest
 * window's wording for each stage, and the constructor adds one slay objective and one candy
 * reward. Only a version is saved after the base quest.
 */
using Server.Network;
using Server.Items;
using Server;
using Server.Targeting;
using Server.Mobiles;

namespace Server.Engines.Quests
{
	public class MeanSpiritedLadyQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Mean Spirited Lady";
			}
		}
		public override object Description
		{
			get
			{
				return "The ladies of the mist used to be druids. They were our mothers and daughters, who stepped up to heal the brave druid warriors try and stop the Sorceress of the Night. <br><br>" +
					"The Sorceress grew angry and cursed them all to fight on her behalf. Now they wander around the Land of Mist, trying to take back the life that was robbed from them.<br><br>" +
					"We have secluded ourselves here, in an attempt to prevent the Sorceress' influence from spreading.<br><br>" +
				   	"Please free the souls of the ladies of the mist, we just can't bring ourselves to slay those we once loved and were loved by.";
			}
		}
		public override object Refuse
		{
			get
			{
				return "I understand. Return to me when you think you are ready.";
			}
		}
		public override object Uncomplete
		{
			get
			{
				return "The lady of the mists are all over this area.";
			}
		}
		public override object Complete
		{
			get
			{
				return "You have shown yourself to be a compassionate person. We do not have much around here, but please accept this as a reward.";
			}
		}
		public MeanSpiritedLadyQuest()
		{
			// Ten kills of the LadyOfTheMist type finish the objective; the string labels it.
			AddObjective(new SlayObjective(typeof(LadyOfTheMist), "Lady of the Mist", 10));
			// CandyBagG, handed out here, fills itself with 3 to 7 gumdrops or wrapped candies
			// when built.
			AddReward( new BaseReward( typeof( CandyBagG ), "A bag of candy" ) );
		}


		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// The matching ReadInt in Deserialize comes right after the base read.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
