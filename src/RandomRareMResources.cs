/*
 * Picks one of 18 rare resource items with equal chance and returns a new instance. Stackable
 * kinds get a small random amount from Utility.Random(1, 2), passed to their constructor.
 */
using System;
using Server;
using Server.Items;

namespace Server
{
	public class RandomRareMResources
	{
		/// <summary>
		/// Each call builds a fresh item; nothing is cached between calls.
		/// </summary>
		public static Item Generate()
		{
			Item item = null;

			// Utility.Random(18) yields 0 to 17, which matches the cases, so every roll sets item.
			// Adding a case means raising this count.
			switch ( Utility.Random( 18 ) )
			{
				case 0: item = new MagesMind(Utility.Random(1, 2)); break;
				case 1: item = new MagesWrath(Utility.Random(1, 2)); break;
				case 2: item = new MagesPower(Utility.Random(1, 2)); break;
				case 3: item = new MagesRest(Utility.Random(1, 2)); break;
				case 4: item = new GuidingLight(); break;
                case 5: item = new SpellcastersWeaponry(); break;
                case 6: item = new ScrollOfLesserKnowledge(); break;
				case 7: item = new ScrollOfKnowledge(); break;
                case 8: item = new ScrollOfGreaterKnowledge(); break;
                case 9: item = new TotemOfEradication(); break;
                case 10: item = new ChunkOfMyridium(); break;
                case 11: item = new ReflectiveStance(Utility.Random(1, 2)); break;
                case 12: item = new OrbsOfPower(Utility.Random(1, 2)); break;
                case 13: item = new PowderOfAgility(Utility.Random(1, 2)); break;
                case 14: item = new EssenceOfStamina(); break;
                case 15: item = new EssenceOfRejuvenation(); break;
                case 16: item = new MagesRegeneration(); break;
                case 17: item = new MagicPowder(Utility.Random(1, 2)); break;
			}
			
			return item;
		}
	}
}
