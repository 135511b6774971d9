/*
 * Defines an escort quest with one objective, reaching "Swamp of Flies", and one reward, an
 * OrangeFrogHintScroll. The text properties return fixed dialog for each stage of the quest.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public class FlyInTheSkyQuest : BaseQuest
	{
		// Always force the server to remember this with serialization
		public override bool ForceRemember{ get{ return true; } }

		public override object Title
		{
			get
			{
				return "Fly In The Sky";
			}
		}

		public override object Description
		{
			get
			{
				return( "Oh how I long for the great fly in the sky. So delicious it will be, I have just never found it. Graymalkin " +
						"told me there was a small swamp full of flies around here, if you know of it, take me there and I will reward you!" );
			}
		}

		public override object Refuse
		{
			get
			{
				return "Okay, I'll find that spot eventually. Thanks anyways.";
			}
		}

		public override object Uncomplete
		{
			get
			{
				return "I have no idea where the swamp is, I though you knew.";
			}
		}

		public override object Complete
		{
			get
			{
				return( "Thank you so much for bringing me to this swamp, such delicious flies!" );
			}
		}

		public FlyInTheSkyQuest()
		{
			// The escort objective is given only a destination label, and the reward is given by
			// type through BaseReward.
			AddObjective( new EscortObjective( "Swamp of Flies" ) );
			AddReward( new BaseReward( typeof( OrangeFrogHintScroll ), "A hint scroll" ) );
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state comes first and version 0 second, and Deserialize must keep the same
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
