/*
 * Defines an escort quest with one objective, reaching "Lars in the Land of Mist", and one reward,
 * a MalevolentHintScroll. The text properties return fixed dialog for offering, refusing, checking
 * progress on and finishing the quest. The constructor fills the objective and reward lists, and
 * Pelfridge names this type in its Quests list.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public class AWishForAReunionQuest : BaseQuest
	{
		// Always force the server to remember this with serialization
		public override bool ForceRemember{ get{ return true; } }

		public override object Title
		{
			get
			{
				return "A Wish For A Reunion";
			}
		}

		public override object Description
		{
			get
			{
				// The literals are joined with + into one string, and each <br><br> starts a new
				// paragraph in the shown text.
				return( "Oh thank goodness! It's another soul in this dreadful place. I request your help.<br><br>I am a familiar, bound to Lars during his days as " +
						"an apprentice reaper. I have escaped Malevolent's grasp but I fear that she will kill me if she finds me, for I hold the key to defeating her.<br><br>" +
						"I must be escorted back to Lars. Please help me, I need to give him this scroll of information. If you help me, I can give " +
						"you a copy of this information" );
			}
		}

		public override object Refuse
		{
			get
			{
				return "You do not understand. Malevolent is a powerful reaper. If you don't help me, she will kill all of us soon!";
			}
		}

		public override object Uncomplete
		{
			get
			{
				return "Lars is hiding in the Land of Mist. I just know it!";
			}
		}

		public override object Complete
		{
			get
			{
				return( "Thank you for escorting me back to Lars. We can now finally defeat Malevolent with this information! " +
						"Here, take this scroll of information." );
			}
		}

		public AWishForAReunionQuest()
		{
			// Objectives and rewards are added in the constructor, so every new instance starts
			// with this same single escort goal and single reward.
			AddObjective( new EscortObjective( "Lars in the Land of Mist" ) );
			AddReward( new BaseReward( typeof( MalevolentHintScroll ), "A hint scroll" ) );
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state is written before this class's version number 0, and Deserialize must
			// read in that same order.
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
