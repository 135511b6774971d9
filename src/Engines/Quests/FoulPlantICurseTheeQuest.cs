/*
 * Sets up a trade quest in which the player hands in candy for a hint scroll. The text properties
 * give the quest window's line for each stage. The constructor registers one obtain objective and
 * one reward. Serialization writes a version after the base quest.
 */
using Server.Network;
using Server.Items;
using Server.Mobiles;
using Server;
using Server.Targeting;

namespace Server.Engines.Quests
{
	public class FoulPlantICurseTheeQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Foul Plant I Curse Thee!";
			}
		}
		public override object Description
		{
			get
			{
				return "Herpekitus has grown out of control! I should have never picked up that foul plant. I was forced to lock it in one of the haunted houses so I could buy some time to think.<br><br>" +
					"I have scrambled to write this hint and protection scroll so that I could finally destroy the plant beast but Herpekitus planned for my return and secured a barrier of roots around the haunted house. " + 
					"I do not have the power to dispatch of them in order to get to the door! If only I still had my ruby slippers!<br><br>" +
					"Hopefully somebody can find my ruby slippers so that we can get back to Herpekitus. In the meantime, if you " +
					"want this hint scroll, I'll give it to you in trade for some candy!";
			}
		}
		public override object Refuse
		{
			get
			{
				return "I'll hold on to this scroll. Maybe if you find those ruby slippers you'll change your mind.";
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
				return "Fantastic! Here, take this scroll. If you find my ruby slippers I'll give you the key and be able to break the barrier around the door. This should allow you to enter and destroy Herpekitus!";
			}
		}
		public FoulPlantICurseTheeQuest()
		{

			// The objective counts 20 items of the CaramelApple type; the string labels it, and
			// the last three numbers go straight to ObtainObjective.
			AddObjective(new ObtainObjective(typeof(CaramelApple), "Caramel Apple", 20, 0x9D0, 0, 449));	

			// The reward is a HerpekitusHintScroll, listed to the player with the given text.
			AddReward( new BaseReward( typeof( HerpekitusHintScroll ), "A hint scroll" ) );

		}


		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Deserialize reads this version straight after the base data; any new field has to be
			// written after it, with a higher number.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}

	}
}
