/*
 * Drives quest givers through the shared in-process shard by typing console lines. Each test logs
 * in its own player at its own spot, adds a giver, opens its context menu with [menu SERIAL 0 and
 * answers gumps with [reply. It then checks the player's Quest, backpack, fame and bank against
 * the rewards. Serials are read from the "added " text that [add prints. One test instead runs the
 * built program twice in a temporary folder to show that a quest survives a save.
 */
using Server;
using Server.Engines.BulkOrders;
using Server.Engines.Quests;
using Server.Engines.Quests.Bods;
using Server.Engines.Quests.Collector;
using Server.Engines.Quests.Haven;
using Server.Items;
using Server.Mobiles;
using Xunit;

namespace Scripts.Tests
{
	public class QuestTests
	{
		/// <summary>
		/// Returns the first word after the first "added ", which is the serial of the first object
		/// added in those lines; it throws when the output has no such text.
		/// </summary>
		private static string Serial( string output ) { return output.Split( "added " )[1].Split( ' ' )[0]; }

		/// <summary>Logs in a fresh player at a spot of his own and adds TYPE beside him; returns its serial.</summary>
		private static string Setup( string name, string spot, string type, out PlayerMobile me )
		{
			// Host.Current is read only after the [login line has run, so it is the player just
			// logged in.
			string serial = Serial( Shard.Type( "[login " + name + " GameMaster", "[go " + spot, "[add " + type ) );
			me = (PlayerMobile)Host.Current;
			return serial;
		}

		private static void Kill( string type, int count )
		{
			// Each pass adds one creature and kills it at once, wherever the last [go left the
			// player, so the kills count for that area.
			for ( int i = 0; i < count; ++i )
				Shard.Type( "[kill " + Serial( Shard.Type( "[add " + type ) ) );
		}

		/// <summary>Talks to the quester, accepts and reads the accept conversation.</summary>
		private static string Accept( string giver )
		{
			// Returns the text of all three lines, which includes the quest log with its counters,
			// e.g. "Hiryus   [0/5]".
			return Shard.Type( "[menu " + giver + " 0", "[reply 1", "[reply 1" );
		}

		[Fact]
		public void KillQuestCountsKillsInItsAreaAndRewards()
		{
			string giver = Setup( "pest", "5400 1085", "RandomKillQuestGiver", out PlayerMobile me );
			Assert.Contains( "0: #6146", Shard.Type( "[menu " + giver ) );
			Assert.Contains( "Hiryus   [0/5]", Accept( giver ) );
			Kill( "Hiryu", 5 );
			// The dragon killed at 5000 1000 does not count: after two more kills back at 5400
			// 1085 the log reads 2/3, not 3/3.
			Shard.Type( "[go 5000 1000" );
			Kill( "Dragon", 1 );
			Shard.Type( "[go 5400 1085" );
			Kill( "Dragon", 2 );
			string log = Shard.Type( "[menu " + me.Serial + " 0" );
			Assert.Contains( "Hiryus   [Completed]", log );
			Assert.Contains( "Dragons in test area or luna   [2/3]", log );
			// While one objective is still open, talking to the giver prints nothing.
			Assert.Equal( "", Shard.Type( "[menu " + giver + " 0" ) );
			Kill( "Dragon", 1 );
			Assert.Contains( "Here is your reward.", Shard.Type( "[menu " + giver + " 0" ) );
			Assert.Contains( "You receive a reward", Shard.Type( "[reply 1" ) );
			// Once the reward is given the player holds no quest, and the giver offers a new one.
			Assert.Null( me.Quest );
			Assert.Contains( "QuestOfferGump", Shard.Type( "[menu " + giver + " 0" ) );
		}

		[Fact]
		public void TheQuestIsSavedWithThePlayer()
		{
			string dir = Directory.CreateTempSubdirectory( "shard-quest" ).FullName;
			// In a fresh world 0x1 is already taken, so saver is 0x2, the giver 0x3 and the Hiryu
			// 0x4; the second run opens saver's own quest log with [menu 0x2 0.
			string first = Shard.Program( dir, "[login saver Administrator", "[add RandomKillQuestGiver", "[menu 0x3 0", "[reply 1", "[reply 1", "[add Hiryu", "[kill 0x4", "[save" );
			Assert.Contains( "Hiryus   [0/5]", first );
			string second = Shard.Program( dir, "[login saver", "[menu 0x2 0" );
			Assert.DoesNotContain( "bad load", second );
			// One Hiryu was killed before the save, so the counter reads 1/5 only if that progress
			// was stored with the player.
			Assert.Contains( "Hiryus   [1/5]", second );
		}

		/// <summary>
		/// Each row gives the giver type, its spot (x y, then an optional z and map), an item the
		/// offer needs or an empty string, the kills as space-separated TYPE:COUNT pairs, and the
		/// type name expected in the backpack.
		/// </summary>
		[Theory]
		[InlineData( "ColdWarningKillQuestGiver", "900 100 0 tokuno", "", "WinterReaper:10", "DesertHerb" )]
		[InlineData( "AlchemyWoesKillQuestGiver", "1000 900 0 tokuno", "DesertHerb", "EliteNinja:7", "JurosWhip" )]
		[InlineData( "BadBeetlesKillQuestGiver", "800 300 0 tokuno", "JurosWhip", "RuneBeetle:10 EvilMage:20", "LargeBagOfTreasure" )]
		[InlineData( "TribalCouragesKillQuestGiver", "5300 1300 0 trammel", "", "Orc:20 OrcishMage:15 OrcScout:10 OrcBrute:5", "LargeBagOfTreasure" )]
		[InlineData( "GhoulishVisitorsKillQuestGiver", "4100 4100", "", "SpectralSpellbinder:5", "NewbieTreasure" )]
		[InlineData( "SpookyRuinsKillQuestGiver", "3600 2600 0 trammel", "", "Skeleton:5 Zombie:5 HordeMinion:5", "SmallBagOfTreasure" )]
		public void EachKillQuestGivesItsRewards( string giverType, string spot, string required, string kills, string reward )
		{
			// The giver type also serves as the login name, so each row gets a player of its own.
			string giver = Setup( giverType, spot, giverType, out PlayerMobile me );
			// The required item has to be in the pack before Accept, or the offer is refused (see
			// the desert herb test).
			if ( required != "" )
				Shard.Type( "[add " + required );
			Accept( giver );
			// For example "RuneBeetle:10 EvilMage:20" kills ten RuneBeetles, then twenty
			// EvilMages.
			foreach ( string kill in kills.Split( ' ' ) )
				Kill( kill.Split( ':' )[0], int.Parse( kill.Split( ':' )[1] ) );
			Shard.Type( "[menu " + giver + " 0", "[reply 1" );
			Assert.Null( me.Quest );
			Assert.Contains( me.Backpack.Items, i => i.GetType().Name == reward );
		}

		[Fact]
		public void RequiredItemsAndAnotherQuestBarTheOffer()
		{
			string giver = Setup( "herbless", "1100 1000 0 tokuno", "AlchemyWoesKillQuestGiver", out PlayerMobile me );
			// Without the desert herb, accepting gives the refusal text and leaves the player with
			// no quest.
			Assert.Contains( "I need a desert herb.", Shard.Type( "[menu " + giver + " 0", "[reply 1" ) );
			Assert.Null( me.Quest );
			Assert.Contains( "You have declined", Shard.Type( "[menu " + giver + " 0", "[reply 1 0" ) );
			Shard.Type( "[add DesertHerb" );
			Accept( giver );
			// While one quest is held, a second giver's menu lists no quest entry.
			string other = Serial( Shard.Type( "[add GhoulishVisitorsKillQuestGiver" ) );
			Assert.Contains( ": none", Shard.Type( "[menu " + other ) );
			// Entry 2 of the player's own menu opens the cancel gump, and the reply 1 that follows
			// drops the quest.
			Assert.Contains( "QuestCancelGump", Shard.Type( "[menu " + me.Serial + " 2" ) );
			Shard.Type( "[reply 1" );
			Assert.Null( me.Quest );
		}

		[Fact]
		public void RestartDelayBarsTheOfferUntilItPasses()
		{
			// Gold is added only to get a fresh player; the quest objects below are built
			// directly.
			Setup( "restart", "4200 4200", "Gold", out PlayerMobile me );
			UzeraanTurmoilQuest tutorial = new UzeraanTurmoilQuest( me );
			tutorial.Accept();
			tutorial.Complete();
			// A completed tutorial quest is not offered again, while a quest never done still is.
			Assert.False( QuestSystem.CanOfferQuest( me, typeof( UzeraanTurmoilQuest ) ) );
			Assert.True( QuestSystem.CanOfferQuest( me, typeof( CollectorQuest ) ) );
			// DoneQuests maps a quest type to the time before which it may not be offered again:
			// one minute ahead bars the offer, one second past allows it.
			me.DoneQuests[typeof( CollectorQuest )] = DateTime.UtcNow.AddMinutes( 1 );
			Assert.False( QuestSystem.CanOfferQuest( me, typeof( CollectorQuest ) ) );
			me.DoneQuests[typeof( CollectorQuest )] = DateTime.UtcNow.AddSeconds( -1 );
			Assert.True( QuestSystem.CanOfferQuest( me, typeof( CollectorQuest ) ) );
		}

		[Fact]
		public void CohennGivesTheKeyForAllFiveNotes()
		{
			string cohenn = Setup( "grizzle", "4300 4300", "Cohenn", out PlayerMobile me );
			Assert.Contains( "Cohenn Quest", Shard.Type( "[menu " + cohenn + " 0", "[reply 1" ) );
			Shard.Type( "[reply 1", "[add CohennNote1", "[add CohennNote2", "[add CohennNote3", "[add CohennNote4" );
			Assert.Contains( "You do not yet have all the theisis notes", Shard.Type( "[menu " + cohenn + " 0" ) );
			// The fifth note is added twice; the hand-in takes one of each note and leaves the
			// spare, giving exactly one LibraryKey.
			Shard.Type( "[reply 1", "[add CohennNote5", "[add CohennNote5", "[menu " + cohenn + " 0", "[reply 1" );
			Assert.Equal( 1, me.Backpack.GetAmount( typeof( LibraryKey ) ) );
			Assert.Equal( 1, me.Backpack.GetAmount( typeof( CohennNote5 ) ) );
			Assert.Equal( 0, me.Backpack.GetAmount( typeof( CohennNote1 ) ) );
			Assert.Null( me.Quest );
		}

		[Fact]
		public void TallininTradesTheFurForASatchel()
		{
			string tallinin = Setup( "grobu", "4400 4400", "TallinintheClothWeaver", out PlayerMobile me );
			Accept( tallinin );
			Assert.Contains( "#1074686", Shard.Type( "[menu " + tallinin + " 0" ) );
			// With the fur in the pack, talking again completes the trade: the fur is taken and
			// one satchel is given.
			Shard.Type( "[reply 1", "[add GrobusFur", "[menu " + tallinin + " 0", "[reply 1" );
			Assert.Equal( 0, me.Backpack.GetAmount( typeof( GrobusFur ) ) );
			Assert.Equal( 1, me.Backpack.GetAmount( typeof( CraftsmansSatchel ) ) );
			Assert.Null( me.Quest );
		}

		[Fact]
		public void BulkOrderQuestTakesResourcesAndACraftedPieceForItsReward()
		{
			string smith = Setup( "smith", "4500 4500", "Blacksmith", out PlayerMobile me );
			Assert.Contains( "0: #6152", Shard.Type( "[menu " + smith ) );
			Shard.Type( "[menu " + smith + " 0", "[reply 1" );
			// The quest's resource and prize level are overwritten so that the amounts below are
			// fixed: 300 copper ingots at level 35.
			BodQuest bq = (BodQuest)me.Quest;
			bq.ResourceName = "Copper Ingots";
			bq.ResourceType = "CopperIngot";
			bq.ResourceAmount = 300;
			bq.PrizeLevel = 35;
			Shard.Type( "[reply 1" );
			string iron = Serial( Shard.Type( "[add IronIngot 300" ) );
			// Ingots of another kind are refused.
			Assert.Contains( "is not taken", Shard.Type( "[drop " + iron + " " + smith ) );
			// The first 100 are taken toward 300; the stack of 250 then covers the remaining 200
			// and leaves 50, which the quest no longer takes.
			Assert.Contains( "You have brought 100 of 300", Shard.Type( "[drop " + Serial( Shard.Type( "[add CopperIngot 100" ) ) + " " + smith ) );
			string copper = Serial( Shard.Type( "[add CopperIngot 250" ) );
			Assert.Contains( "quality control", Shard.Type( "[drop " + copper + " " + smith ) );
			Assert.Equal( 50, me.Backpack.GetAmount( typeof( CopperIngot ) ) );
			Assert.Contains( "is not taken", Shard.Type( "[drop " + copper + " " + smith ) );
			Shard.Type( "[reply 1" );
			// The quest bag is given after the resources are in; it accepts only a piece made of
			// the quest's resource.
			Item bag = me.Backpack.FindItemByType( typeof( BodQuestBag ) );
			string sword = Serial( Shard.Type( "[add Longsword" ) );
			Assert.Contains( "Only a weapon or armour made of Copper Ingots", Shard.Type( "[drop " + sword + " " + bag.Serial ) );
			// Setting the sword's Resource to Copper makes it acceptable, and the filled bag turns
			// BlueHue.
			Shard.Type( "[props " + sword + " Resource Copper", "[drop " + sword + " " + bag.Serial, "[reply 1" );
			Assert.Equal( BodQuestCrafting.BlueHue, bag.Hue );
			Assert.Contains( "Here is your reward!", Shard.Type( "[drop " + bag.Serial + " " + smith ) );
			Shard.Type( "[reply 1" );
			Assert.Null( me.Quest );
			// Rewards scale with PrizeLevel 35: fame is 10 × 35 × 5 = 1750, and the check in the
			// reward bag is worth 200 × 35 × 3 = 21000.
			Assert.Equal( 10 * 35 * 5, me.Fame );
			Container reward = (Container)me.Backpack.FindItemByType( typeof( Bag ) );
			Assert.Equal( 200 * 35 * 3, ( (BankCheck)reward.FindItemByType( typeof( BankCheck ) ) ).Worth );
			Assert.NotNull( reward.FindItemByType( typeof( SmallSmithBOD ) ) );
			// The reward also sets NextBulkOrder, so the next offer has to wait.
			Assert.True( me.NextBulkOrder > TimeSpan.Zero );
			Assert.Contains( "An offer may be available", Shard.Type( "[menu " + smith + " 0" ) );
		}

		[Fact]
		public void BulkOrdersForScalesFungiAndSwitchesTakeTheirResources()
		{
			string smith = Setup( "scales", "2600 2000", "Blacksmith", out PlayerMobile me );
			string carpenter = Serial( Shard.Type( "[add Carpenter" ) );
			// Each row names the vendor to ask, the resource type forced onto the quest, and the
			// text expected when five of it are handed in: RedScales goes to the smith and reaches
			// the quality-control step, while the carpenter's resources end in the reward.
			foreach ( string[] order in new[] { new[] { smith, "RedScales", "quality control" }, new[] { carpenter, "LuminescentFungi", "Here is your reward!" }, new[] { carpenter, "Switch", "Here is your reward!" } } )
			{
				// Cleared on each pass so the vendor makes a new offer whatever delay the last
				// pass left.
				me.NextBulkOrder = TimeSpan.Zero;
				Shard.Type( "[menu " + order[0] + " 0", "[reply 1" );
				( (BodQuest)me.Quest ).ResourceType = order[1];
				( (BodQuest)me.Quest ).ResourceAmount = 5;
				Assert.Contains( order[2], Shard.Type( "[reply 1", "[drop " + Serial( Shard.Type( "[add " + order[1] + " 5" ) ) + " " + order[0] ) );
				// All five units are taken from the pack.
				Assert.Equal( 0, me.Backpack.GetAmount( SpawnerType.GetType( order[1] ) ) );
				// Ends and cancels the quest so the next pass starts without one.
				Shard.Type( "[reply 1", "[menu " + me.Serial + " 2", "[reply 1" );
			}
		}

		[Fact]
		public void CarpentersSometimesAskForAMagicResource()
		{
			string carpenter = Setup( "carpenter", "2700 2000", "Carpenter", out PlayerMobile me );
			string[] magic = { "BarkFragment", "LuminescentFungi", "Switch", "BrilliantAmber" };
			BodQuest bq = null;
			// Keeps asking until the order names one of the four magic resources, with at most
			// 3000 tries; the assert after the loop fails if none came up.
			for ( int i = 0; i < 3000 && ( bq == null || Array.IndexOf( magic, bq.ResourceType ) < 0 ); ++i )
			{
				// Cancels the order from the previous pass before asking again.
				if ( bq != null )
					Shard.Type( "[menu " + me.Serial + " 2", "[reply 1" );
				Shard.Type( "[menu " + carpenter + " 0", "[reply 1" );
				bq = (BodQuest)me.Quest;
			}
			Assert.Contains( bq.ResourceType, magic );
			string resource = Serial( Shard.Type( "[add " + bq.ResourceType + " " + bq.ResourceAmount ) );
			Assert.Contains( "Here is your reward!", Shard.Type( "[reply 1", "[drop " + resource + " " + carpenter ) );
		}

		[Fact]
		public void GenBqRewardEngravesItsBagOrGivesUsage()
		{
			Setup( "genbq", "4600 4600", "Gold", out PlayerMobile me );
			// The arguments are the type, the material amount and the intensity, in the order the
			// engraving shows them; with two arguments the usage text is printed, and the
			// capitalised "Smith" is not a recognised type.
			Shard.Type( "[genbqreward smith 500 50" );
			Assert.Contains( me.Backpack.Items, i => i.Engraving == "smith Quest Reward - Intensity: 50 Material amt: 500" );
			Assert.Contains( "format: genbqreward", Shard.Type( "[genbqreward smith 500" ) );
			Assert.Contains( "Invalid bod quest type", Shard.Type( "[genbqreward Smith 500 50" ) );
		}

		[Fact]
		public void SheetMusicOfferTakesTenGoldFromTheBank()
		{
			string elwood = Setup( "collector", "4700 4700", "ElwoodMcCarrin", out PlayerMobile me );
			string gabriel = Serial( Shard.Type( "[add GabrielPiete" ) );
			Shard.Type( "[menu " + elwood + " 0", "[reply 1" );
			// The collector quest has to be accepted from Elwood first; only then does Gabriel's
			// menu offer the sheet music.
			Assert.Contains( "SheetMusicOfferGump", Shard.Type( "[menu " + gabriel + " 0" ) );
			Assert.Contains( "#1055108", Shard.Type( "[reply 1" ) );
			// Twelve gold go to the bank; accepting the offer takes ten and leaves two.
			Shard.Type( "[drop " + Serial( Shard.Type( "[add Gold 12" ) ) + " " + me.BankBox.Serial, "[menu " + gabriel + " 0", "[reply 1" );
			Assert.True( me.Quest.FindObjective( typeof( FindSheetMusicObjective ) ).Completed );
			Assert.Equal( 2, me.BankBox.GetAmount( typeof( Gold ) ) );
		}
	}
}
