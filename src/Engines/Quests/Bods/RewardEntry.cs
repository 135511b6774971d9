/*
 * Pairs one RewardType with an inclusive intensity range, reports whether a given intensity falls
 * in that range, and has the stored reward build a new item.
 */
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests.Bods
{
	public class RewardEntry
	{
		private RewardType m_reward;
		private int m_intensitymin;
		private int m_intensitymax;
        public int IntensityMin { get { return m_intensitymin ; } }
        public int IntensityMax { get { return m_intensitymax; } }

		public RewardEntry( RewardType preward, int pintensitymin, int pintensitymax)
		{
			m_reward = preward;
			m_intensitymin = pintensitymin;
			m_intensitymax = pintensitymax;
		}
		
		/// <summary>
		/// A single intensity makes the range one value, with min equal to max.
		/// </summary>
		public RewardEntry( RewardType preward, int pintensity) : this( preward, pintensity, pintensity ) {return;}
		
		/// <summary>
		/// Widens the range by tolerance on both sides. Example: range 3 to 5 and intensity 7:
		/// tolerance 2 gives 9 &gt;= 3 and 5 &lt;= 5, so true; tolerance 1 gives 6 &lt;= 5, so
		/// false.
		/// </summary>
		public bool ValidIntensity(int intensity, int tolerance)
		{
			//return true to use that section.
			return ( ( intensity + tolerance >= IntensityMin ) && ( ( intensity - tolerance ) <= IntensityMax ));
		}
		
		public bool ValidIntensity(int intensity)
		{
			//return true to use that section.
			return ValidIntensity(intensity, 0);
		}

		public Item GenerateReward()
		{
			return m_reward.Generate();
		}

	}
}
