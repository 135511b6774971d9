/*
 * Runs questers whose quests are kept in PlayerMobile.MLQuests. Each test logs in a fresh player
 * on row 4400 at its own x, adds the quester or quest item, opens it with [use and accepts with
 * [reply 1. It then checks objective progress and rewards, and that the quest list is empty once
 * the quest ends. Covered are collection, slaying of exact types, delivery with a time limit,
 * escort into a region, a special reward bag, and refusal with a quest that can be done only once.
 */
using Server;
using Server.Engines.Quests;
using Server.Items;
using Server.Mobiles;
using Xunit;

namespace Scripts.Tests
{
	public class QuesterTests
	{
		/// <summary>Logs in a fresh player at its own spot and adds the quester (or quest item); returns its serial.</summary>
		private static string Setup( string name, int x, string giver, out PlayerMobile pm )
		{
			// The x coordinate keeps each test's quester apart from the others on the shared
			// shard.
			Shard.Type( "[login " + name + " GameMaster", "[go " + x + " 4400" );
			pm = (PlayerMobile)Host.Current;
			return Added( Shard.Type( "[add " + giver ) );
		}

		private static string Added( string output ) { return output.Split( "added " )[1].Split( ' ' )[0]; }

		[Fact]
		public void CollectQuestTakesTheItemsAndGivesTheReward()
		{
			string maple = Setup( "collect", 4100, "Maple", out PlayerMobile pm );
			string output = Shard.Type( "[use " + maple );
			Assert.Contains( "Truffles Galore", output );
			Assert.Contains( "Obtain 25 Milk Chocolate Truffle", output );
			// 24 truffles in two stacks is one short of 25, so talking gives the progress text
			// ("24 held") and no reward.
			Shard.Type( "[reply 1", "[add MilkChocolateTruffle 20", "[add MilkChocolateTruffle 4" );
			output = Shard.Type( "[use " + maple );
			Assert.Contains( "some of the other witches might offer you some quests", output );
			Assert.Contains( "24 held", output );
			Assert.Empty( pm.Backpack.FindItemsByType( typeof( CostumeWerewolf ) ) );

			// The 25th truffle completes the quest, and every truffle is taken.
			output = Shard.Type( "[add MilkChocolateTruffle", "[use " + maple );
			Assert.Contains( "The young witch devours the truffles", output );
			Assert.Single( pm.Backpack.FindItemsByType( typeof( CostumeWerewolf ) ) );
			Assert.Equal( 0, pm.Backpack.GetAmount( typeof( MilkChocolateTruffle ) ) );
			Assert.Empty( pm.MLQuests );
		}

		[Fact]
		public void SlayQuestCountsKillsOfTheExactTypeOnly()
		{
			string lars = Setup( "slayer", 4200, "Lars", out PlayerMobile pm );
			Shard.Type( "[use " + lars, "[reply 1" );
			// The progress 1, 1, 1, 0 shows one kill each on three objectives and none from
			// EvilPumpkin, which is not asked for; the fourth objective still waits for the
			// Sorceress of the Night.
			foreach ( string boss in new[] { "PumpkinKing", "DerangedWitch", "Herpekitus", "EvilPumpkin" } )
				Shard.Type( "[kill " + Added( Shard.Type( "[add " + boss ) ) );
			Assert.Equal( new[] { 1, 1, 1, 0 }, pm.MLQuests[0].Objectives.Select( o => o.CurProgress ) );
			Assert.Contains( "Slay 1 Sorceress of the Night: 0 slain", Shard.Type( "[use " + lars ) );

			Shard.Type( "[kill " + Added( Shard.Type( "[add SorceressOfTheNight" ) ), "[use " + lars );
			Assert.Single( pm.Backpack.FindItemsByType( typeof( MalevolentKey ) ) );
			Assert.Empty( pm.MLQuests );
		}

		[Fact]
		public void DeliveryFromAQuestItemEndsAtItsDestinationOrWithItsTime()
		{
			string ball = Setup( "deliver", 4300, "MathildasCrystalBall", out PlayerMobile pm );
			Assert.Contains( "Crystal Where Art Thou?", Shard.Type( "[use " + ball ) );
			Shard.Type( "[reply 1" );
			Assert.Single( pm.Backpack.FindItemsByType( typeof( MathildasCrystalBall ) ) );
			// Using Mathilda hands in the ball and gives the BoneContainer.
			Shard.Type( "[use " + Added( Shard.Type( "[add Mathilda" ) ) );
			Assert.Single( pm.Backpack.FindItemsByType( typeof( BoneContainer ) ) );
			Assert.Empty( pm.Backpack.FindItemsByType( typeof( MathildasCrystalBall ) ) );

			// The AncientCauldron starts a second quest whose limit lies more than 590 seconds
			// ahead.
			Shard.Type( "[use " + Added( Shard.Type( "[add AncientCauldron" ) ), "[reply 1" );
			BaseQuest quest = pm.MLQuests.Single();
			Assert.True( quest.Expires > DateTime.UtcNow.AddSeconds( 590 ) );
			// Setting Expires to now and calling Resume makes the limit pass at the next tick; the
			// quest then fails, and its item is removed from the pack.
			quest.Expires = DateTime.UtcNow;
			quest.Resume();
			Assert.Contains( "You failed to complete an objective in time", Shard.Type( "[wait 0.1" ) );
			Assert.Empty( pm.MLQuests );
			Assert.Empty( pm.Backpack.FindItemsByType( typeof( AncientCauldron ) ) );
		}

		[Fact]
		public void EscortFollowsAndRewardsInTheNamedRegion()
		{
			string paddock = Setup( "escort", 4400, "Paddock", out PlayerMobile pm );
			// [add prints the serial in hex, hence base 16.
			Mobile escort = World.FindMobile( new Serial( Convert.ToInt32( paddock, 16 ) ) );
			Point3D home = escort.Location;
			// After the player moves 50 tiles and time passes, the escort stands within one tile
			// of the player.
			Shard.Type( "[use " + paddock, "[reply 1", "[go 4450 4400", "[wait 1.2" );
			Assert.True( escort.InRange( pm.Location, 1 ) );
			Assert.Empty( pm.Backpack.FindItemsByType( typeof( OrangeFrogHintScroll ) ) );

			// Entering the named region ends the escort: the escort is back at its starting spot,
			// and the reward scroll is given.
			Assert.Contains( "Swamp of Flies", Shard.Type( "[go 5720 3960", "[wait 1.2" ) );
			Assert.Equal( home, escort.Location );
			Assert.Single( pm.Backpack.FindItemsByType( typeof( OrangeFrogHintScroll ) ) );
			Assert.Empty( pm.MLQuests );
		}

		[Fact]
		public void EvilElvesGivesItsOwnDecorationBag()
		{
			string beleg = Setup( "elves", 4500, "EvilElvesQuester", out PlayerMobile pm );
			Shard.Type( "[use " + beleg, "[reply 1" );
			// The creature to slay is read from the objective and added by name ten times.
			SlayObjective slay = (SlayObjective)pm.MLQuests[0].Objectives[0];
			for ( int i = 0; i < 10; ++i )
				Shard.Type( "[kill " + Added( Shard.Type( "[add " + slay.Creature.Name ) ) );
			Shard.Type( "[use " + beleg );
			Assert.Equal( 15, pm.Backpack.FindItemsByType( typeof( ChristmasDecorationBag ) ).Single().Items.Count );
		}

		[Fact]
		public void RefusedAndDoneOnceQuestsAreNotTaken()
		{
			string helga = Setup( "refuser", 4600, "Helga", out PlayerMobile pm );
			string menu = Shard.Type( "[menu " + helga );
			// The entry number for #6146 is read from its menu line (the last word before the
			// colon) rather than assumed.
			string talk = menu.Split( '\n' ).First( l => l.Contains( "#6146" ) ).Split( ':' )[0].Trim().Split( ' ' ).Last();
			Assert.Contains( "Ribbit! Ribbit!", Shard.Type( "[menu " + helga + " " + talk ) );
			// Reply 0 refuses, and no quest is taken.
			Assert.Contains( "Come back when you think you're ready", Shard.Type( "[reply 0" ) );
			Assert.Empty( pm.MLQuests );

			Shard.Type( "[use " + helga, "[reply 1" );
			foreach ( string frog in new[] { "Green", "Black", "Orange", "Blue", "Red" } )
				Shard.Type( "[add Shrunk" + frog + "Frog" );
			Shard.Type( "[use " + helga );
			Assert.Single( pm.Backpack.FindItemsByType( typeof( CostumeFrog ) ) );
			// Helga's quest can be done only once: after the costume reward she offers nothing.
			Assert.Contains( "There is no quest here for you", Shard.Type( "[use " + helga ) );
		}
	}
}
