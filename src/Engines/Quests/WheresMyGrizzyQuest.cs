/*
 * Defines an escort quest with one objective, reaching "Grizelda in Wormwood", and one reward, an
 * AncientCauldronHint. The text properties return fixed dialog for each stage, and the completion
 * text describes the scroll that the constructor hands out.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public class WheresMyGrizzyQuest : BaseQuest
	{
		// Always force the server to remember this with serialization
		public override bool ForceRemember{ get{ return true; } }

		public override object Title
		{
			get
			{
				return "Where's my Grizzy?";
			}
		}

		public override object Description
		{
			get
			{
				return( "Hey there! Can you help me find my way back? I came here with Grizelda but I wandered off and now " +
						"I can't find her." );
			}
		}

		public override object Refuse
		{
			get
			{
				return "Okay, I'll eventually wander back to Grizelda. Thanks anyways.";
			}
		}

		public override object Uncomplete
		{
			get
			{
				return "Grizelda should be in Wormwood somewhere.";
			}
		}

		public override object Complete
		{
			get
			{
				// The first literal ends without a space and the second begins with one, so
				// "cauldron while" stays two words.
				return( "Thank you so much for bringing me back to Grizelda. I spotted an ancient cauldron" +
						" while wandering about, maybe you'll have a use for it. I wrote down everything I know on this scroll" );
			}
		}

		public WheresMyGrizzyQuest()
		{
			// The escort objective is given only a destination label, and the reward is given by
			// type through BaseReward.
			AddObjective( new EscortObjective( "Grizelda in Wormwood" ) );
			AddReward( new BaseReward( typeof( AncientCauldronHint ), "A hint scroll" ) );
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state comes first and version 0 second, and Deserialize reads them back in that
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
