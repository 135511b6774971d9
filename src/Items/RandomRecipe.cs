/*
 * Picks a random recipe scroll from a table of recipe types grouped into three levels, optionally
 * filtered by craft type. Peerless(level, crafttype) clamps the level, draws from that level's
 * group until a drop matches the type, and creates it, falling back to a randomartydeed when
 * creation fails. Peerless() rolls the level first.
 */
using System;
using Server;
using Server.Targeting;
using Server.Prompts;
using Server.Gumps;
using Server.ContextMenus;

namespace Server.Items
{
    public class RandomRecipe
	{
        /// <summary>
        /// Pairs a recipe type with a craft-type code used by the filter in Peerless. Codes of 1000
        /// and up match their code minus 1000 but are left out of unfiltered draws.
        /// </summary>
        public class Drop
        {
            public int crafttype;  //try to filter recipes to a certain crafting type
            public Type recipe;

            public Drop(int pcrafttype, Type precipe)
            {
                crafttype = pcrafttype;
                recipe = precipe;
            }
        }

        public static RandomRecipe.Drop[][] PeerlessRecipes = new RandomRecipe.Drop[][] {
		    new RandomRecipe.Drop[]
            {
                new Drop( 1, typeof( ColdForgedBladeRecipe ) ),
                new Drop( 1, typeof( OverseerSunderedBladeRecipe ) ),
                new Drop( 1, typeof( ShardThrasherRecipe ) ),
                new Drop( 3, typeof( SilvanisFeywoodBowRecipe ) ),
                new Drop( 2, typeof( SongWovenMantleRecipe ) )
            }, 
            new RandomRecipe.Drop[]
            {
                new Drop( 3, typeof( BlightGrippedLongbowRecipe ) ),
                new Drop( 4, typeof( EssenceOfBattleRecipe ) ),
                new Drop( 1, typeof( LuminousRuneBladeRecipe ) ),
                new Drop( 3, typeof( MischiefMakerRecipe ) ),
                new Drop( 5, typeof( PhantomStaffRecipe ) ),
                new Drop( 1, typeof( RuneCarvingKnifeRecipe ) ),
                new Drop( 2, typeof( SpellWovenBritchesRecipe ) ),
                new Drop( 2, typeof( StitchersMittensRecipe ) ),
                new Drop( 3, typeof( TheNightReaperRecipe ) ),
                new Drop( 4, typeof( EcruCitrineRingRecipe ) )
            },
            new RandomRecipe.Drop[]
            {
                new Drop( 3, typeof( FaerieFireRecipe ) ),
                new Drop( 5, typeof( BrambleCoatRecipe ) ),
                new Drop( 1, typeof( IronwoodCrownRecipe ) ),
                new Drop( 1, typeof( BladeOfAgonyRecipe ) ),
                new Drop( 4, typeof( PendantOfTheMagiRecipe ) ),
                new Drop( 4, typeof( ResilientBracerRecipe ) ),
                new Drop( 0, typeof( ScrappersCompendiumRecipe ) )
            }
		};
		
		public static Item Peerless( int level, int crafttype )
		{
            if (level < 1)
            {
                level = 1;
            }
            else if (level > 3)
            {
                level = 3;
            }
            // Turns level 1..3 into array index 0..2; for example, level 5 clamps to 3 and reads
            // index 2.
            level -= 1;

            Drop drop = null;

            // Up to 100 draws are made. If none matches, the last drawn drop is used anyway, so a
            // craft type absent from the level, or a negative one, still yields a recipe.
            for (int i = 0; i < 100; i++)
            {
                drop = PeerlessRecipes[level][Utility.Random(PeerlessRecipes[level].Length)];

                // Craft type 0 accepts any code below 1000. For example, with crafttype 3 at level
                // 1 only SilvanisFeywoodBowRecipe matches.
                if (((crafttype == 0) && (drop.crafttype < 1000)) || ((crafttype > 0) && ((drop.crafttype == crafttype) || (drop.crafttype - 1000 == crafttype))))
                    break;
            }
            if (drop == null)
            {
                Console.WriteLine("Warning: RandomRecipe.Recipe() Generated null drop (Drop)");
                return new randomartydeed();
            }

			Item i2 = null;
			// A type that is not a BaseRecipe fails the cast, which the empty catch absorbs,
			// leading to the fallback deed.
			try { i2 = (BaseRecipe)Activator.CreateInstance( drop.recipe ); }
			catch {}

			if( i2 == null )
			{
				Console.WriteLine( "Warning: RandomRecipe.Recipe() Generated null i (Item)" );
				i2 = new randomartydeed();
			}
			return i2;
		}
		
		public static Item Peerless()
		{
            // Two separate rolls: level 3 with chance 0.01, level 2 with 0.99 × 0.1 = 0.099,
            // otherwise level 1 at 0.891. The craft type is left unfiltered.
            return Peerless( (0.01 > Utility.RandomDouble() ? 3 : (0.1 > Utility.RandomDouble() ? 2 : 1)), 0);
		}
		
	}
}
