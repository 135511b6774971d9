/*
 * Sets up a kill quest against lycans. The text properties provide the wording for each stage, the
 * constructor adds one slay objective and one candy reward, and serialization stores a version
 * after the base quest data.
 */
using Server.Network;
using Server.Items;
using Server.Mobiles;
using Server;
using Server.Targeting;

namespace Server.Engines.Quests
{
	public class LycanOrHateEmQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Lycan Or Hate Em";
			}
		}
		public override object Description
		{
			get
			{
				return "You hear the howling? That's the sound of the lycan. Oh the poor lycan are crying out in pain. Lycans used to be normal humans and elves, until they were infected by a werewolf. Now these cursed souls change into savage wolf-like creatures at night.<br><br>" +
					"They say the Lycan Woods nearby never sees the sun, that it lives in neverending twilight. That's where many of the lycan gather, to live a life of torment with others of their kind.<br><br>" +
					"Head out and slay these cursed souls. Release them from their pain.";
			}
		}
		public override object Refuse
		{
			get
			{
				return "Fine, don't show compassion for these poor souls.";
			}
		}
		public override object Uncomplete
		{
			get
			{
				return "The Lycan Woods is just outside Wormwood. You will find plenty of Lycan there. Don't worry, their attacks aren't as powerful as a werewolf yet so they cannot infect you in return.";
			}
		}
		public override object Complete
		{
			get
			{
				return "You slayed enough lycan. I thank you, they can now rest in peace and freedom. Take this bag of candy as a reward.";
			}
		}
		public LycanOrHateEmQuest()
		{
			// The quest needs 15 kills of the Lycan type; the string labels the counter.
			AddObjective(new SlayObjective(typeof(Lycan), "Lycan", 15));
			
			// The reward is a CandyBagA, listed with the given text.
			AddReward( new BaseReward( typeof( CandyBagA ), "A bag of candy" ) );

		}


		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Deserialize reads back this version int right after base data, so the write order
			// here must not change.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
