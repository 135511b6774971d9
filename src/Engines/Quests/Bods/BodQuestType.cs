/*
 * Builds randomized resource-collection quests for several crafting trades and assembles the prize
 * bag paid out for them. A quest is a BodQuestType holding a display name, a resource identifier,
 * an amount and a prize level. The Random*Quest factories fill these in through nested random
 * switches that favour the low cases. The Random*Reward methods turn a quest into a hued bag
 * containing a bank check scaled by prize level and amount, plus one item that GetRewardFor picks
 * from a per-trade static RewardEntry table. GetRewardFor widens an intensity tolerance until some
 * table entry matches, then makes extra random draws for large amounts.
 */
using System;
using System.Collections.Generic;
using Server.Engines.BulkOrders;
using Server.Items;

namespace Server.Engines.Quests.Bods
{
	/// <summary>
	/// Carries one quest's parameters in public mutable fields. The reward methods read PrizeLevel
	/// and ResourceAmount straight from the instance they are given.
	/// </summary>
	public class BodQuestType
	{
		/// <summary>
		/// Serves as the intensity handed to GetRewardFor, as a multiplier on the bank check
		/// (floored at 1 there), and, divided by 10, as the random range for the blacksmith and
		/// tailor small deed count.
		/// </summary>
		public int PrizeLevel;
		/// <summary>
		/// The only constructor assigns all four fields, so these initializers are replaced on
		/// every construction shown here.
		/// </summary>
		public string ResourceName = "default";
		/// <summary>
		/// Identifier string of the resource to collect, kept separate from the human-readable
		/// ResourceName.
		/// </summary>
		public string ResourceType = "none";
		/// <summary>
		/// Enters the check as ResourceAmount / 100 (integer division, floored at 1) and sets the
		/// number of extra reward draws as amt / 200 (floored at 1).
		/// </summary>
		public int ResourceAmount = 10;

		/// <summary>
		/// Argument order is name, identifier, amount, prize level; every factory call below passes
		/// them in this order.
		/// </summary>
		public BodQuestType(string pResourceName, string pResourceType, int pResourceAmount, int pPrizeLevel)
		{
			this.ResourceName = pResourceName;
			this.ResourceType = pResourceType;
			this.ResourceAmount = pResourceAmount;
			this.PrizeLevel = pPrizeLevel;
		}

		#region Rewards

		/// <summary>
		/// Each RewardEntry pairs a reward with two ints that are read back as IntensityMin and
		/// IntensityMax, and GetRewardFor matches a quest's PrizeLevel against them. Table order
		/// matters: the first matching entry becomes the starting pick before any random upgrade.
		/// </summary>
		private static RewardEntry[] BlackSmithRewards =
		{
			//runic hammers
			new RewardEntry(new RunicHammerReward(2, 10), 20, 30),
			new RewardEntry(new RunicHammerReward(3, 10), 21, 32),
			new RewardEntry(new RunicHammerReward(4, 10), 22, 35),
			new RewardEntry(new RunicHammerReward(5, 10), 23, 37),
			new RewardEntry(new RunicHammerReward(6, 10), 24, 40),
			new RewardEntry(new RunicHammerReward(7, 10), 25, 42),
			new RewardEntry(new RunicHammerReward(8, 10), 26, 45),
			new RewardEntry(new RunicHammerReward(9, 10), 27, 50),

			new RewardEntry(new RunicHammerReward(2, 25), 40, 50),
			new RewardEntry(new RunicHammerReward(3, 25), 41, 52),
			new RewardEntry(new RunicHammerReward(4, 25), 42, 55),
			new RewardEntry(new RunicHammerReward(5, 25), 43, 57),
			new RewardEntry(new RunicHammerReward(6, 25), 44, 50),
			new RewardEntry(new RunicHammerReward(7, 25), 45, 52),
			new RewardEntry(new RunicHammerReward(8, 25), 46, 55),
			new RewardEntry(new RunicHammerReward(9, 25), 47, 50),

			new RewardEntry(new RunicHammerReward(2, 50), 50, 50),
			new RewardEntry(new RunicHammerReward(3, 50), 55, 70),
			new RewardEntry(new RunicHammerReward(4, 50), 60, 75),
			new RewardEntry(new RunicHammerReward(5, 50), 65, 80),
			new RewardEntry(new RunicHammerReward(6, 50), 70, 85),
			new RewardEntry(new RunicHammerReward(7, 50), 80, 90),
			new RewardEntry(new RunicHammerReward(8, 50), 90, 110),
			new RewardEntry(new RunicHammerReward(9, 50), 100, 120),

			new RewardEntry(new AncientSmithyHammerReward(5, 10), 5, 30),
			new RewardEntry(new AncientSmithyHammerReward(10, 10), 25, 35),
			new RewardEntry(new AncientSmithyHammerReward(15, 10), 30, 40),
			new RewardEntry(new AncientSmithyHammerReward(30, 10), 35, 45),
			new RewardEntry(new AncientSmithyHammerReward(60, 10), 40, 50),

			new RewardEntry(new AncientSmithyHammerReward(5, 600), 50, 75),
			new RewardEntry(new AncientSmithyHammerReward(10, 600), 60, 80),
			new RewardEntry(new AncientSmithyHammerReward(15, 600), 70, 85),
			new RewardEntry(new AncientSmithyHammerReward(30, 600), 80, 95),
			new RewardEntry(new AncientSmithyHammerReward(60, 600), 90, 110),

			new RewardEntry(new PowderOfTemperamentReward(1), 0, 30),
			new RewardEntry(new PowderOfTemperamentReward(3), 20, 50),
			new RewardEntry(new PowderOfTemperamentReward(10), 40, 80),
			new RewardEntry(new PowderOfTemperamentReward(25), 60, 90),
			new RewardEntry(new PowderOfTemperamentReward(100), 105, 120),

			new RewardEntry(new SturdyShovelReward(150), 0, 30),
			new RewardEntry(new SturdyShovelReward(200), 35, 45),
			new RewardEntry(new SturdyShovelReward(300), 40, 65),
			new RewardEntry(new SturdyShovelReward(500), 40, 75),

			new RewardEntry(new GargoylesPickaxeReward(25), 0, 20),
			new RewardEntry(new GargoylesPickaxeReward(50), 5, 25),
			new RewardEntry(new GargoylesPickaxeReward(150), 30, 45),

			new RewardEntry(new LeatherGlovesOfMiningReward(5), 20, 45),
			new RewardEntry(new LeatherGlovesOfMiningReward(10), 30, 60),
			new RewardEntry(new LeatherGlovesOfMiningReward(15), 50, 90),
			new RewardEntry(new LeatherGlovesOfMiningReward(20), 95, 120),

			new RewardEntry(new ProspectorsToolReward(10), 0, 5),
			new RewardEntry(new ProspectorsToolReward(25), 0, 7),
			new RewardEntry(new ProspectorsToolReward(50), 3, 17),
			new RewardEntry(new ProspectorsToolReward(100), 20, 35),

			new RewardEntry(new PowerScrollReward(07, 105), 25, 50),
			new RewardEntry(new PowerScrollReward(07, 110), 40, 70),
			new RewardEntry(new PowerScrollReward(07, 115), 65, 100),
			new RewardEntry(new PowerScrollReward(07, 120), 80, 105),

			//recipes
			new RewardEntry(new RecipeReward(1, 1), 60, 70),
			new RewardEntry(new RecipeReward(2, 1), 80, 110),
			new RewardEntry(new RecipeReward(3, 1), 110, 150),

			//companions
			new RewardEntry(new AnvilReward(), 25, 65),
		};

		/// <summary>
		/// Tailor table in the same format, searched by RandomTailorReward.
		/// </summary>
		private static RewardEntry[] TailorRewards =
		{
			new RewardEntry(new RunicSewingKitReward(102, 10), 17, 20),
			new RewardEntry(new RunicSewingKitReward(103, 10), 25, 30),
			new RewardEntry(new RunicSewingKitReward(104, 10), 30, 40),

			new RewardEntry(new RunicSewingKitReward(102, 25), 30, 45),
			new RewardEntry(new RunicSewingKitReward(103, 25), 50, 65),
			new RewardEntry(new RunicSewingKitReward(104, 25), 60, 80),

			new RewardEntry(new RunicSewingKitReward(102, 50), 50, 65),
			new RewardEntry(new RunicSewingKitReward(103, 50), 55, 85),
			new RewardEntry(new RunicSewingKitReward(104, 50), 65, 100),

			new RewardEntry(new ClothReward(0), 0, 30),
			new RewardEntry(new ClothReward(1), 5, 60),
			new RewardEntry(new ClothReward(2), 10, 20),
			new RewardEntry(new ClothReward(3), 15, 30),
			new RewardEntry(new ClothReward(4), 20, 55),

			new RewardEntry(new PowerScrollReward(34, 105), 25, 50),
			new RewardEntry(new PowerScrollReward(34, 110), 40, 70),
			new RewardEntry(new PowerScrollReward(34, 115), 65, 100),
			new RewardEntry(new PowerScrollReward(34, 120), 80, 105),

			//tailor recipes
			new RewardEntry(new RecipeReward(1, 2), 60, 70),
			new RewardEntry(new RecipeReward(2, 2), 80, 110),
			new RewardEntry(new RecipeReward(3, 2), 110, 150),

			//temperaments
			new RewardEntry(new PowderOfTemperamentReward(1), 0, 40),
			new RewardEntry(new PowderOfTemperamentReward(3), 25, 50),
			new RewardEntry(new PowderOfTemperamentReward(10), 60, 110),

			new RewardEntry(new GenericItemReward(typeof(LightFlowerTapestryEastDeed)), 45, 70),
			new RewardEntry(new GenericItemReward(typeof(LightFlowerTapestrySouthDeed)), 45, 70),
			new RewardEntry(new GenericItemReward(typeof(DarkFlowerTapestryEastDeed)), 45, 80),
			new RewardEntry(new GenericItemReward(typeof(DarkFlowerTapestrySouthDeed)), 45, 80),

			new RewardEntry(new GenericItemReward(typeof(SmallStretchedHideEastDeed)), 23, 36),
			new RewardEntry(new GenericItemReward(typeof(SmallStretchedHideSouthDeed)), 23, 36),
			new RewardEntry(new GenericItemReward(typeof(MediumStretchedHideEastDeed)), 27, 36),
			new RewardEntry(new GenericItemReward(typeof(MediumStretchedHideSouthDeed)), 27, 36),

			new RewardEntry(new GenericItemReward(typeof(BrownBearRugEastDeed)), 50, 85),
			new RewardEntry(new GenericItemReward(typeof(BrownBearRugSouthDeed)), 50, 85),
			new RewardEntry(new GenericItemReward(typeof(PolarBearRugEastDeed)), 50, 85),
			new RewardEntry(new GenericItemReward(typeof(PolarBearRugSouthDeed)), 50, 85),

			new RewardEntry(new GenericItemReward(typeof(ClothingBlessDeed)), 75, 100),

			new RewardEntry(new SandalsReward(), 00, 10)
		};

		/// <summary>
		/// Carpenter table in the same format, searched by RandomCarpenterReward.
		/// </summary>
		private static RewardEntry[] CarpenterRewards =

		{
			new RewardEntry(new RunicSawReward(302, 10), 17, 20),
			new RewardEntry(new RunicSawReward(303, 10), 24, 30),
			new RewardEntry(new RunicSawReward(304, 10), 30, 40),

			new RewardEntry(new RunicSawReward(305, 10), 33, 45),
			new RewardEntry(new RunicSawReward(306, 10), 35, 50),
			new RewardEntry(new RunicSawReward(307, 10), 39, 55),

			new RewardEntry(new RunicSawReward(302, 25), 30, 60),
			new RewardEntry(new RunicSawReward(303, 25), 35, 65),
			new RewardEntry(new RunicSawReward(304, 25), 35, 70),

			new RewardEntry(new RunicSawReward(305, 25), 45, 80),
			new RewardEntry(new RunicSawReward(306, 25), 45, 80),
			new RewardEntry(new RunicSawReward(307, 25), 50, 85),

			new RewardEntry(new RunicSawReward(302, 50), 50, 60),
			new RewardEntry(new RunicSawReward(303, 50), 60, 70),
			new RewardEntry(new RunicSawReward(304, 50), 70, 80),

			new RewardEntry(new RunicSawReward(305, 50), 75, 85),
			new RewardEntry(new RunicSawReward(306, 50), 80, 90),
			new RewardEntry(new RunicSawReward(307, 50), 85, 120),

			new RewardEntry(new PowerScrollReward(11, 105), 25, 50),
			new RewardEntry(new PowerScrollReward(11, 110), 40, 70),
			new RewardEntry(new PowerScrollReward(11, 115), 65, 100),
			new RewardEntry(new PowerScrollReward(11, 120), 80, 105),

			//carpentry recipes
			new RewardEntry(new RecipeReward(1, 5), 60, 70),
			new RewardEntry(new RecipeReward(2, 5), 80, 110),
			new RewardEntry(new RecipeReward(3, 5), 110, 150),

			//temperaments
			new RewardEntry(new PowderOfTemperamentReward(1), 0, 30),
			new RewardEntry(new PowderOfTemperamentReward(5), 20, 40),

			new RewardEntry(new SturdyAxeReward(200), 0, 30),
			new RewardEntry(new SturdyAxeReward(500), 20, 60),
			new RewardEntry(new SturdyAxeReward(1000), 75, 90),

			new RewardEntry(new ReapersAxeReward(150), 0, 35),
			new RewardEntry(new ReapersAxeReward(250), 20, 50),
			new RewardEntry(new ReapersAxeReward(500), 80, 110),

			new RewardEntry(new GenericItemReward(typeof(ElectricChair)), 0, 20)
		};

		/// <summary>
		/// Fletcher table in the same format, searched by RandomFletcherReward.
		/// </summary>
		private static RewardEntry[] FletcherRewards =
		{
			new RewardEntry(new RunicFletchingKitReward(302, 10), 17, 20),
			new RewardEntry(new RunicFletchingKitReward(303, 10), 24, 30),
			new RewardEntry(new RunicFletchingKitReward(304, 10), 30, 40),

			new RewardEntry(new RunicFletchingKitReward(305, 10), 33, 45),
			new RewardEntry(new RunicFletchingKitReward(306, 10), 35, 50),
			new RewardEntry(new RunicFletchingKitReward(307, 10), 39, 55),

			new RewardEntry(new RunicFletchingKitReward(302, 25), 30, 60),
			new RewardEntry(new RunicFletchingKitReward(303, 25), 35, 65),
			new RewardEntry(new RunicFletchingKitReward(304, 25), 35, 70),

			new RewardEntry(new RunicFletchingKitReward(305, 25), 45, 80),
			new RewardEntry(new RunicFletchingKitReward(306, 25), 45, 80),
			new RewardEntry(new RunicFletchingKitReward(307, 25), 50, 85),

			new RewardEntry(new RunicFletchingKitReward(302, 50), 50, 60),
			new RewardEntry(new RunicFletchingKitReward(303, 50), 60, 70),
			new RewardEntry(new RunicFletchingKitReward(304, 50), 70, 80),

			new RewardEntry(new RunicFletchingKitReward(305, 50), 75, 85),
			new RewardEntry(new RunicFletchingKitReward(306, 50), 80, 90),
			new RewardEntry(new RunicFletchingKitReward(307, 50), 85, 120),

			new RewardEntry(new PowerScrollReward(8, 105), 25, 50),
			new RewardEntry(new PowerScrollReward(8, 110), 40, 70),
			new RewardEntry(new PowerScrollReward(8, 115), 65, 100),
			new RewardEntry(new PowerScrollReward(8, 120), 80, 105),

			//fletcherry recipies
			new RewardEntry(new RecipeReward(1, 3), 60, 70),
			new RewardEntry(new RecipeReward(2, 3), 80, 110),
			new RewardEntry(new RecipeReward(3, 3), 110, 150),

			//temperaments
			new RewardEntry(new PowderOfTemperamentReward(1), 0, 40),
			new RewardEntry(new PowderOfTemperamentReward(5), 50, 75),

			new RewardEntry(new SturdyAxeReward(200), 0, 30),
			new RewardEntry(new SturdyAxeReward(500), 20, 30),
			new RewardEntry(new SturdyAxeReward(1000), 75, 90),

			new RewardEntry(new ReapersAxeReward(150), 0, 35),
			new RewardEntry(new ReapersAxeReward(250), 20, 50),
			new RewardEntry(new ReapersAxeReward(500), 80, 110),

			new RewardEntry(new GenericItemReward(typeof(Quiver)), 0, 20)
		};

		/// <summary>
		/// Tinker table in the same format, searched by RandomTinkerReward.
		/// </summary>
		private static RewardEntry[] TinkerRewards =
		{
			new RewardEntry(new RunicTinkerKitReward(2, 3), 20, 30),
			new RewardEntry(new RunicTinkerKitReward(3, 3), 21, 32),
			new RewardEntry(new RunicTinkerKitReward(4, 3), 22, 35),
			new RewardEntry(new RunicTinkerKitReward(5, 3), 23, 37),
			new RewardEntry(new RunicTinkerKitReward(6, 3), 24, 40),
			new RewardEntry(new RunicTinkerKitReward(7, 3), 25, 42),
			new RewardEntry(new RunicTinkerKitReward(8, 3), 26, 45),
			new RewardEntry(new RunicTinkerKitReward(9, 3), 27, 50),

			new RewardEntry(new RunicTinkerKitReward(2, 10), 40, 50),
			new RewardEntry(new RunicTinkerKitReward(3, 10), 41, 52),
			new RewardEntry(new RunicTinkerKitReward(4, 10), 42, 55),
			new RewardEntry(new RunicTinkerKitReward(5, 10), 43, 57),
			new RewardEntry(new RunicTinkerKitReward(6, 10), 44, 50),
			new RewardEntry(new RunicTinkerKitReward(7, 10), 45, 52),
			new RewardEntry(new RunicTinkerKitReward(8, 10), 46, 55),
			new RewardEntry(new RunicTinkerKitReward(9, 10), 47, 50),

			new RewardEntry(new RunicTinkerKitReward(2, 25), 50, 50),
			new RewardEntry(new RunicTinkerKitReward(3, 25), 55, 70),
			new RewardEntry(new RunicTinkerKitReward(4, 25), 60, 75),
			new RewardEntry(new RunicTinkerKitReward(5, 25), 65, 80),
			new RewardEntry(new RunicTinkerKitReward(6, 25), 70, 85),
			new RewardEntry(new RunicTinkerKitReward(7, 25), 80, 90),
			new RewardEntry(new RunicTinkerKitReward(8, 25), 90, 110),
			new RewardEntry(new RunicTinkerKitReward(9, 25), 100, 120),

			new RewardEntry(new PowderOfTemperamentReward(1), 0, 30),
			new RewardEntry(new PowderOfTemperamentReward(3), 20, 50),
			new RewardEntry(new PowderOfTemperamentReward(10), 40, 80),

			new RewardEntry(new SturdyShovelReward(150), 0, 30),
			new RewardEntry(new SturdyShovelReward(200), 35, 45),
			new RewardEntry(new SturdyShovelReward(300), 40, 65),
			new RewardEntry(new SturdyShovelReward(500), 40, 75),

			new RewardEntry(new GargoylesPickaxeReward(25), 0, 20),
			new RewardEntry(new GargoylesPickaxeReward(50), 5, 25),
			new RewardEntry(new GargoylesPickaxeReward(150), 30, 45),

			new RewardEntry(new LeatherGlovesOfMiningReward(5), 0, 45),
			new RewardEntry(new LeatherGlovesOfMiningReward(10), 30, 60),
			new RewardEntry(new LeatherGlovesOfMiningReward(15), 50, 90),
			new RewardEntry(new LeatherGlovesOfMiningReward(20), 95, 120),

			new RewardEntry(new ProspectorsToolReward(10), 0, 5),
			new RewardEntry(new ProspectorsToolReward(25), 0, 7),
			new RewardEntry(new ProspectorsToolReward(50), 3, 17),
			new RewardEntry(new ProspectorsToolReward(100), 20, 35),

			new RewardEntry(new PowerScrollReward(37, 105), 25, 50),
			new RewardEntry(new PowerScrollReward(37, 110), 40, 70),
			new RewardEntry(new PowerScrollReward(37, 115), 65, 100),
			new RewardEntry(new PowerScrollReward(37, 120), 80, 105),

			//tinker recipes
			new RewardEntry(new RecipeReward(1, 4), 60, 70),
			new RewardEntry(new RecipeReward(2, 4), 80, 110),
			new RewardEntry(new RecipeReward(3, 4), 110, 150),
		};

		#endregion

		#region Complex Reward Stuff

		/// <summary>
		/// Picks one entry from the given table for a prize intensity and resource amount, and
		/// returns the item its GenerateReward creates. The first phase gathers the entries that
		/// ValidIntensity accepts at a growing tolerance. The second phase starts from the first
		/// candidate and makes amount-scaled random draws that can move it to a candidate with an
		/// equal or higher minimum intensity.
		/// </summary>
		public static Item GetRewardFor(RewardEntry[] entry, int intensity, int amt)
		{
			// Every step logs to the "bodquest" channel, so a reward decision can be traced from
			// the log.
			Debugger.Write("bodquest", "Getting reward for intensity of {0} and amt of {1} ...", new object[] { intensity, amt });
			
			// The list is never cleared between passes, but the loop exits on the first pass that
			// adds anything. It therefore only ever holds matches from a single tolerance level.
			List<RewardEntry> possibleRewards = new List<RewardEntry>();
			
			// calculate intensity tolerance
			int tolerance = 0;
			// The tolerance grows as t = 3t + 1, which gives the passes 0, 1, 4, 13, 40, 121 and
			// 364. After the 364 pass it becomes 1093, which trips the bail-out.
			while (true)
			{
				// Reached when no entry is accepted at any of the seven tolerances, for example
				// with an empty table. The caller then gets a BlueBook titled with an error text
				// instead of a prize, and still drops it in the bag.
				if (tolerance >= 1000) 
				{
					Debugger.Write("bodquest", "tolerance has hit {0}, bailing out with basic default reward", new object[] { tolerance });
					return new BlueBook { Title = "Error retrieving prize" };
				}
				
				// Logs the tolerance of the pass about to run.
				Debugger.Write("bodquest", "Checking for prizes with intensity tolerance of {0}", new object[] { tolerance });
				// Scans in table order, so the candidates keep the table's order and index 0 is
				// the earliest match.
				for (Int32 i = 0; i < entry.Length; i++)
				{
					// ordinarily we just add them based on regular intensity parameters; but what if intensity is too high, and user has no prizes to chose from?
					// the intensity tolerance allows a greater range of intensities
					if (entry[i].ValidIntensity(intensity, tolerance))
					{
						// Logs the matched entry's index and range, which shows which tolerance
						// pass admitted it.
						Debugger.Write("bodquest", "Adding entry[{0}] {1}-{2}", new object[] { i, entry[i].IntensityMin, entry[i].IntensityMax });
						
						// Entries are appended at most once per pass, and only one pass ever
						// contributes, so there are no duplicates.
						possibleRewards.Add(entry[i]);
					}
				}
				
				// widen the tolerance so that we'll ALWAYS have stuff to give out
				tolerance += tolerance * 2 + 1;
				
				// The tolerance has already been widened before this check. That is harmless,
				// because the value is discarded once the loop breaks.
				if (possibleRewards.Count > 0)
					break;
			}
			
			// The baseline is deterministic: the first candidate in table order, not a random one.
			RewardEntry rEntry = possibleRewards[0];
			
			// gives a chance at better prizes for bigger amounts
			for (Int32 i = Math.Max(1, amt / 200); i > 0; i--)
			{
				// The draw count is Math.Max(1, amt / 200). An amount of 300 gives 1 draw, 1050
				// gives 5 and 1250 gives 6, so bigger deliveries get more chances to move to a
				// higher candidate.
				RewardEntry ranEntry = possibleRewards[Utility.Random(possibleRewards.Count)];
				
				// Logs each draw with its loop counter and the drawn entry's range.
				Debugger.Write("bodquest", "Second loop i={0} found item with intensity of {1}-{2}", new object[] { i, ranEntry.IntensityMin, ranEntry.IntensityMax });
				// The comparison uses >=, so a draw with the same IntensityMin also replaces the
				// current pick. The final pick's IntensityMin is never below the baseline's.
				if (ranEntry.IntensityMin >= rEntry.IntensityMin)
				{
					// Logged only when the drawn entry becomes the new pick.
					Debugger.Write("bodquest", "Will replace current prize with one of intensity {0}-{1}", new object[] { ranEntry.IntensityMin, ranEntry.IntensityMax });
					rEntry = ranEntry;
				}
			}

			// Logs the range of the entry that wins.
			Debugger.Write("bodquest", "giving reward: {0}-{1}", new object[] { rEntry.IntensityMin, rEntry.IntensityMax });
			// The item is created only here, after the choice is final, so entries that were
			// looked at but not chosen create nothing.
			return rEntry.GenerateReward();
		}

		#endregion

		#region Available Quest Types

		//specific resource requests
		public static BodQuestType RandomBlacksmithQuest()
		{
			// Nesting Random inside Random biases toward small rolls. An inner result of 4, for
			// example, limits the roll to 0–3. The largest possible roll is 10, which falls to the
			// default branch of high-value resources.
			int roll = Utility.Random(Utility.Random(12));

			switch (roll)
			{
				//resource
					//full package includes name, resource type, amount, prize intensity

				//low value resources
				case 0: return new BodQuestType("Iron Ingots", "IronIngot", 300 + (15*Utility.Random(31)), 00);
				// The ingot cases all use 300 + 25 × Random(31), which gives 300–1050 in steps of
				// 25. Case 0 instead uses steps of 15, which gives 300–750.
				case 1: return new BodQuestType("Iron Ingots", "IronIngot", 300 + (25*Utility.Random(31)), 07);
				// Prize level rises with the ingot's place in the case order, from 20 here up to
				// 95 for case 9.
				case 2: return new BodQuestType("Dull Copper Ingots", "DullCopperIngot", 300 + (25*Utility.Random(31)), 20);
				case 3: return new BodQuestType("Shadow Iron Ingots", "ShadowIronIngot", 300 + (25*Utility.Random(31)), 28);
				case 4: return new BodQuestType("Copper Ingots", "CopperIngot", 300 + (25*Utility.Random(31)), 35);
				case 5: return new BodQuestType("Bronze Ingots", "BronzeIngot", 300 + (25*Utility.Random(31)), 48);
				case 6: return new BodQuestType("Gold Ingots", "GoldIngot", 300 + (25*Utility.Random(31)), 65);
				case 7: return new BodQuestType("Agapite Ingots", "AgapiteIngot", 300 + (25*Utility.Random(31)), 73);
				case 8: return new BodQuestType("Verite Ingots", "VeriteIngot", 300 + (25*Utility.Random(31)), 88);
				case 9: return new BodQuestType("Valorite Ingots", "ValoriteIngot", 300 + (25*Utility.Random(31)), 95);

				//high value resources
				default:
				{
					// Rolls 0–5 select a scale quest, and 14 of the 20 outcomes fall to the gem
					// switch.
					switch (Utility.Random(20))
					{
						// Red scales start at 5, so the range is 5–100. The other scale cases
						// start at 2, so their range is 2–97, both in steps of 5.
						case 0: return new BodQuestType("Red Scales", "RedScales", 5 + (5*Utility.Random(20)), 100);
						// Scale prize levels climb from 100 up to 140, above every ingot case.
						case 1: return new BodQuestType("Yellow Scales", "YellowScales", 2 + (5*Utility.Random(20)), 110);
						case 2: return new BodQuestType("Black Scales", "BlackScales", 2 + (5*Utility.Random(20)), 120);
						case 3: return new BodQuestType("Green Scales", "GreenScales", 2 + (5*Utility.Random(20)), 120);
						case 4: return new BodQuestType("White Scales", "WhiteScales", 2 + (5*Utility.Random(20)), 130);
						case 5: return new BodQuestType("Blue Scales", "BlueScales", 2 + (5*Utility.Random(20)), 140);

							//random gem reward option
						default:
							// Each gem case asks for 2 + Random(9), that is 2–10 gems, at prize
							// level 120.
							switch (Utility.Random(6))
							{
								// Gem quests share one prize level, so the gem picked changes only
								// the resource requested, not the reward intensity.
								case 0: return new BodQuestType("Perfect Emeralds", "PerfectEmerald", 2 + Utility.Random(9), 120);
								case 1: return new BodQuestType("Dark Sapphires", "DarkSapphire", 2 + Utility.Random(9), 120);
								case 2: return new BodQuestType("Turquoises", "Turquoise", 2 + Utility.Random(9), 120);
								case 3: return new BodQuestType("Ecru Citrines", "EcruCitrine", 2 + Utility.Random(9), 120);
								case 4: return new BodQuestType("Fire Rubys", "FireRuby", 2 + Utility.Random(9), 120);
								case 5: return new BodQuestType("Blue Diamonds", "BlueDiamond", 2 + Utility.Random(9), 120);

									//iron ingot fall through reward
								default: return new BodQuestType("Iron Ingots", "IronIngot", 5 + (20*Utility.Random(20)), 10);
							}
					}
				}
			}
		}

		/// <summary>
		/// Builds a tailor quest from one of eight leather cases, with low-value and high-value
		/// tiers for each leather kind.
		/// </summary>
		public static BodQuestType RandomTailorQuest()
		{
			// Three nested Randoms cap the result at 7 (10 → at most 9 → at most 8 → at most 7)
			// and weight heavily toward case 0, plain cut leather at prize level 0.
			switch (Utility.Random(Utility.Random(Utility.Random(10))))
			{
				//low value resources
				case 0: return new BodQuestType("Cut leather", "Leather", 5 + (25*Utility.Random(21)), 00);
				// Case 0 asks for 5 + 25 × Random(21), which gives 5–505. The colored leathers
				// here start at 100, which gives 100–850.
				case 1: return new BodQuestType("Cut spined leather", "SpinedLeather", 100 + (25*Utility.Random(31)), 10);
				case 2: return new BodQuestType("Cut horned leather", "HornedLeather", 100 + (25*Utility.Random(31)), 20);
				case 3: return new BodQuestType("Cut barbed leather", "BarbedLeather", 100 + (25*Utility.Random(31)), 40);

				//high value resources
				case 4: return new BodQuestType("Cut leather", "Leather", 500 + (25*Utility.Random(21)), 50);
				// The high-value cases request the same leathers at 500 and up (500–1250 for these
				// three), with prize levels of 50–100.
				case 5: return new BodQuestType("Cut spined leather", "SpinedLeather", 500 + (25*Utility.Random(31)), 70);
				case 6: return new BodQuestType("Cut horned leather", "HornedLeather", 500 + (25*Utility.Random(31)), 80);
				case 7: return new BodQuestType("Cut barbed leather", "BarbedLeather", 500 + (25*Utility.Random(31)), 100);

				//small cut leather fall through
				default: return new BodQuestType("Cut leather", "Leather", 5 + (20*Utility.Random(20)), 10);
			}
		}

		/// <summary>
		/// Builds a carpenter quest for boards or, less often, a special crafting material.
		/// </summary>
		public static BodQuestType RandomCarpenterQuest()
		{
			// The double nesting caps the roll at 7. Rolls 0–6 map to board kinds, and 7 falls to
			// the material switch.
			int roll = Utility.Random(Utility.Random(9));
			switch (roll)
			{
				//resource
					//full package includes name, resource, amount, prize intensity

				//low value resources
				case 0: return new BodQuestType("Regular boards", "Board", 300 + (25*Utility.Random(31)), 10);
				// Board amounts are 300–1050 in steps of 25, and prize levels climb from 10 to 105
				// along the case order.
				case 1: return new BodQuestType("Oak boards", "Oakboard", 300 + (25*Utility.Random(31)), 30);
				case 2: return new BodQuestType("Ash Boards", "AshBoard", 300 + (25*Utility.Random(31)), 40);
				case 3: return new BodQuestType("Yew Boards", "YewBoard", 300 + (25*Utility.Random(31)), 50);

				//high value resources
				case 4: return new BodQuestType("Bloodwood Boards", "BloodwoodBoard", 300 + (25*Utility.Random(31)), 65);
				case 5: return new BodQuestType("Heartwood Board", "HeartwoodBoard", 300 + (25*Utility.Random(31)), 85);
				case 6: return new BodQuestType("Frostwood Boards", "FrostwoodBoard", 300 + (25*Utility.Random(31)), 105);

					//magic resource reward option
				default:
					// Random(6) yields 0–5. Results 4 and 5 land on the default, a small
					// regular-board order of 5–385 at prize level 10.
					switch (Utility.Random(6))
					{
						// Each material case asks for 2–10 pieces at prize level 100 or 115.
						case 0: return new BodQuestType("Bark Fragments", "BarkFragment", 2 + Utility.Random(9), 100);
						case 1: return new BodQuestType("Luminescent Fungus", "LuminescentFungi", 2 + Utility.Random(9), 115);
						case 2: return new BodQuestType("Switches", "Switch", 2 + Utility.Random(9), 115);
						case 3: return new BodQuestType("Brilliant Ambers", "BrilliantAmber", 2 + Utility.Random(9), 115);

							//regular boards fall through
						default: return new BodQuestType("Regular boards", "Board", 5 + (20*Utility.Random(20)), 10);
					}
			}
		}

		#endregion

		#region Rewards

		/// <summary>
		/// Check value is 200 × max(1, PrizeLevel) × max(1, ResourceAmount / 100). For PrizeLevel
		/// 48 and 575 bronze ingots: 575 / 100 = 5, so 200 × 48 × 5 = 48000.
		/// </summary>
		public static Item RandomBlacksmithReward(BodQuestType type)
		{
			// The bag is the only item returned. The check, prize and deeds are all dropped into
			// it.
			Bag b = new Bag {Hue = Utility.RandomBirdHue()};
			b.DropItem(new BankCheck(200 * Math.Max(1, type.PrizeLevel) * Math.Max(1, type.ResourceAmount / 100)));
			// Passes both PrizeLevel and ResourceAmount, so larger orders also get more upgrade
			// draws inside GetRewardFor.
			b.DropItem(GetRewardFor(BlackSmithRewards, type.PrizeLevel, type.ResourceAmount));

			// Adds Random(PrizeLevel / 10) + 1 small deeds. PrizeLevel 48 gives Random(4) + 1,
			// which is 1–4 deeds.
			for (int i = Utility.Random(type.PrizeLevel/10) + 1; i > 0; i--)
			{
				b.DropItem(new SmallSmithBOD());
			}

			//let's gift out a large bod as well, seems nice
			if (0.1 > Utility.RandomDouble())
				b.DropItem(new LargeSmithBOD());


			// There is roughly a one-in-ten chance that a large smith deed has been added before
			// returning.
			return b;
		}

		/// <summary>
		/// Same structure as the blacksmith reward, using the tailor table and tailor deeds.
		/// </summary>
		public static Item RandomTailorReward(BodQuestType type)
		{
			Bag b = new Bag
						{
							Hue = Utility.RandomBirdHue()
						};

			// Same check formula as the blacksmith. For prize level 70 and 800 spined leather: 200
			// × 70 × 8 = 112000.
			b.DropItem(new BankCheck(200*Math.Max(1, type.PrizeLevel)*Math.Max(1, type.ResourceAmount/100)));
			b.DropItem(GetRewardFor(TailorRewards, type.PrizeLevel, type.ResourceAmount));

			// PrizeLevel 0 quests, such as the plain cut-leather case, compute Random(0) + 1 here.
			for (int i = Utility.Random(type.PrizeLevel/10) + 1; i > 0; i--)
			{
				b.DropItem(new SmallTailorBOD());
			}

			//gonna gift out a large bod, seems nice
			if (0.1 > Utility.RandomDouble())
				b.DropItem(new LargeTailorBOD());

			// The bag may also hold a large tailor deed, added with roughly a one-in-ten chance.
			return b;
		}

		/// <summary>
		/// Carpenter prizes are a check and one table item, with no deeds. The check uses
		/// multiplier 310, so PrizeLevel 65 with 300 boards gives 310 × 65 × 3 = 60450.
		/// </summary>
		public static Item RandomCarpenterReward(BodQuestType type)
		{
			Bag b = new Bag
						{
							Hue = Utility.RandomBirdHue()
						};

			// ResourceAmount / 100 truncates, so 399 boards counts the same as 300.
			b.DropItem(new BankCheck(310 * Math.Max(1, type.PrizeLevel) * Math.Max(1, type.ResourceAmount / 100)));
			b.DropItem(GetRewardFor(CarpenterRewards, type.PrizeLevel, type.ResourceAmount));
			return b;
		}

		/// <summary>
		/// Same shape and 310 multiplier as the carpenter reward, drawing its item from the
		/// fletcher table.
		/// </summary>
		public static Item RandomFletcherReward(BodQuestType type)
		{
			Bag b = new Bag
						{
							Hue = Utility.RandomBirdHue()
						};

			// For PrizeLevel 40 and 500 units: 310 × 40 × 5 = 62000.
			b.DropItem(new BankCheck(310 * Math.Max(1, type.PrizeLevel) * Math.Max(1, type.ResourceAmount / 100)));
			b.DropItem(GetRewardFor(FletcherRewards, type.PrizeLevel, type.ResourceAmount));
			return b;
		}

		/// <summary>
		/// Tinker reward: the same pattern with multiplier 270 and the tinker table, and no deeds.
		/// </summary>
		public static Item RandomTinkerReward(BodQuestType type)
		{
			Bag b = new Bag
						{
							Hue = Utility.RandomBirdHue()
						};

			// For PrizeLevel 20 and 100 units: 270 × 20 × 1 = 5400. A PrizeLevel of 0 is treated
			// as 1 by the Math.Max floor.
			b.DropItem(new BankCheck(270 * Math.Max(1, type.PrizeLevel) * Math.Max(1, type.ResourceAmount / 100)));
			b.DropItem( GetRewardFor( TinkerRewards, type.PrizeLevel, type.ResourceAmount ) );
			return b;
		}

		#endregion
	}
}
