/*
 * Defines a collection quest whose objective is built on the OrangeLolipop type with the number 25
 * and whose reward is a SoundOfSpirits. Ester offers it. The text properties return fixed dialog,
 * and the Uncomplete text points players toward other quests that give candy.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public class EchoesOfTheAfterlifeQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Echoes Of The Afterlife";
			}
		}

		public override object Description
		{
			get
			{
				return( "If you listen carefully, you can hear the mutterings of wandering spirits. What? You can't hear anything? Hmmm " +
						"then you'll need a device that can help you.<br><br>With my endless wisdom and knowledge, I can fabricate a device for " +
						"you called the 'sound of spirits'. There are many wandering spirits in these parts who can tell you the most " +
						"interesting stories. They've seen things around here that we could only hope to see!<br><br>Bring me enough orange " +
						"lolipops and I'll make one of these devices for you!");
			}
		}

		public override object Refuse
		{
			get
			{
				return "Tis a shame you won't accept my offer. The wandering spirits are great to talk to";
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
				return (   "Excellent! This is exactly what I was looking for. Here, take this item and walk up to a wandering " +
						   "spirit. You should now be able to hear what they are saying");
			}
		}

		public EchoesOfTheAfterlifeQuest()
		{
			// The ObtainObjective gets the item type, a display name, 25 and three further
			// numbers, which are passed as they stand.
			AddObjective( new ObtainObjective( typeof( OrangeLolipop ), "Orange Lolipop", 25, 0x468E, 0, 0 ) );
			AddReward( new BaseReward( typeof( SoundOfSpirits ), "Sound of Spirits" ) );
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
