/*
 * Describes a kill quest. The text properties supply the lines shown when the quest is offered,
 * refused, still open and finished. The constructor registers one slay objective and one reward.
 * Serialization stores just a version after the base quest data.
 */
using Server.Network;
using Server.Items;
using Server.Mobiles;
using Server;
using Server.Targeting;

namespace Server.Engines.Quests
{
	public class BattleOfTheWitchesQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Battle Of The Witches";
			}
		}
		public override object Description
		{
			get
			{
				return "Oh that witch in DreadDale how I loathe her. What's her name again? Agnes? Well let me put it bluntly, she's stealing all my business. I'm the best hex writer in all of Wormwood and she's stealing my customers away from me. Well, we'll just see about that.<br><br>" +
					"Here's my plan, we kill off those ravens and prevent her from making quills out of their feathers. All hex writers know that the best hexes are written from raven feathers so she won't know what to do! " +
					"I have a large stash of raven feather's in my house so I'll be able to continue my work while she runs around like a chicken with its head lopped off!<br><br>" +
					"Kill off those ravens then return to me. If you do a good job, I'll reward you!";
			}
		}
		public override object Refuse
		{
			get
			{
				return "Fine, I guess I'll go do it myself then!";
			}
		}
		public override object Uncomplete
		{
			get
			{
				return "Check the cemetery for ravens, that's where they like to gather.";
			}
		}
		public override object Complete
		{
			get
			{
				return "You slayed all the raven I asked you to slay? Good stuff! Take this bag of candy as your reward!";
			}
		}
		public BattleOfTheWitchesQuest()
		{
			// The objective counts kills of the Raven type until 15 are reached; the string labels
			// the objective.
			AddObjective(new SlayObjective(typeof(Raven), "Raven", 15));
			
			// The reward entry names the CandyBagC type to hand out and the text shown for it.
			AddReward( new BaseReward( typeof( CandyBagC ), "A bag of candy" ) );

		}


		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Deserialize reads this int right after the base data, so both methods must stay in
			// step.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
