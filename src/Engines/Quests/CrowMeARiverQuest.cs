/*
 * Defines a slay quest whose objective is built on the Crow type with the number 25 and whose
 * reward is a CandyBagE. Ophelia lists this type as her quest. The text properties return fixed
 * dialog, and some of it puts narration in <i> italics between spoken lines.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public class CrowMeARiverQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Crow Me A River";
			}
		}

		public override object Description
		{
			get
			{
				// The literals are joined with + into one string, and <br><br> separates the
				// spoken lines from the italic narration.
				return( "The crows keep cawing in the dead of the night. It's enough to make a witch's skin crawl! It's too bad I enjoy that sort of thing." +
						"<br><br><i>The witch pauses, analyzing the skeptical look on your face</i><br><br>" +
						"Alright fine! I just plain don't like the look of them, they disgust me. Although, I also like that sort of thing come to think of it." +
						"<br><br><i>The witch peeres at you a second time</i><br><br>" +
						"Alright! Alright! You caught me. I really just want these crows bumped off to tick off Ester the sage. Quite frankly, I'm getting " +
						"peeved at her constantly talking about the crows. This'll shut her up. Go out and cull their numbers and " +
						"maybe I never saw this giant bag of delicious candy go missing....hmmmm?"  );
			}
		}

		public override object Refuse
		{
			get
			{
				// This refusal text is narration only, wrapped in <i> tags, with no spoken line.
				return "<i>Ophelia just glares at you in disbelief. Apparently she has never had a quest refusal before</i>";
			}
		}

		public override object Uncomplete
		{
			get
			{
				return "Oh just pick a spot around here and start waving your sword around. You're bound to hit a crow eventually!";
			}
		}

		public override object Complete
		{
			get
			{
				return( "Victory is mine! Looky here, you even brought back some crow feathers, lodged underneath your footwear!<br><br>" +
						"<i>The crazed witch tosses a reward your way and begins to frantically pluck every crow feather off your person. " +
						"You debate whether or not the candy she's given you is safe to eat or not!</i>");
			}
		}

		public CrowMeARiverQuest()
		{
			// The objective is keyed to the Crow type rather than to a named creature, and the
			// reward is given by type through BaseReward.
			AddObjective( new SlayObjective( typeof( Crow ), "Crow", 25 ) );
			AddReward( new BaseReward( typeof( CandyBagE ), "A bag of candy" ) );
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state is written first, then this class's version 0, and Deserialize reads them
			// back in the same order.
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
