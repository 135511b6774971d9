/*
 * Picks one of 18 uncommon resource items with equal chance and returns a new instance. Most kinds
 * get a random amount through their constructor, and the range differs per item.
 */
using System;
using Server;
using Server.Items;

namespace Server
{
	public class RandomUncommonMResources
	{
		public static Item Generate()
		{
			Item item = null;

			// Random(18) gives 0 to 17, so every result hits a case and sets item. This count must
			// grow with the case list.
			switch ( Utility.Random( 18 ) )
			{
				case 0: item = new CapturedDarkSoul(Utility.Random(1, 5)); break;
				case 1: item = new CapturedMageSoul(Utility.Random(1, 5)); break;
				case 2: item = new CapturedLightSoul(Utility.Random(1, 5)); break;
				case 3: item = new ConflagrantArrow(Utility.Random(1, 5)); break;
                case 4: item = new RagingThunderstorm(Utility.Random(1, 5)); break;
                case 5: item = new BlazingInferno(Utility.Random(1, 5)); break;
				case 6: item = new PiercingFrostbite(Utility.Random(1, 5)); break;
                case 7: item = new SpeedPearls(Utility.Random(1, 5)); break;
                case 8: item = new EtherealShielding(Utility.Random(1, 2)); break;
                case 9: item = new EtherealWeaponry(Utility.Random(1, 2)); break;
                // These two kinds take no amount and are created with their defaults.
                case 10: item = new ScalesOfBalance(); break;
                case 11: item = new OrbOfElements(); break;
                case 12: item = new MagesWisdom(Utility.Random(1, 2)); break;
                case 13: item = new HealthyPearls(Utility.Random(1, 2)); break;
                case 14: item = new HerbsOfStamina(Utility.Random(1, 2)); break;
                case 15: item = new PotionOfRepair(Utility.Random(1, 5)); break;
                case 16: item = new EssenceOfDispelling(Utility.Random(1, 5)); break;
                // ReagentPowder uses Utility.Random(1, 4), unlike the 1, 5 or 1, 2 used by the
                // others.
                case 17: item = new ReagentPowder(Utility.Random(1, 4)); break;
			}
			
			return item;
		}
	}
}
