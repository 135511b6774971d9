/*
 * Drives the shard through typed commands and checks how creatures and NPCs behave: attacks,
 * taming, pets, resurrection, quest trades, speech, hero fighters, football and shape copying.
 * Each test logs in a character through Setup, which adds the creature at that character's feet.
 * Shard.Type runs the commands and returns their text output, which the asserts search; live
 * objects are read back through Host.Find, Host.Current and World. Game time moves only through
 * [wait commands, so each delay asserted here is how long the test steps the timers. Each test
 * starts at its own x coordinate along y 4800.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Xunit;

namespace Scripts.Tests
{
	public class CreatureTests
	{
		/// <summary>
		/// Takes the token after the first "added " in a command's output as the serial and looks
		/// it up with Host.Find. Output without "added " makes the [1] index throw, so this only
		/// fits commands that added something.
		/// </summary>
		private static IEntity Added( string output ) { return Host.Find( output.Split( "added " )[1].Split( ' ' )[0] ); }

		/// <summary>Logs in a fresh Owner with 100 hits at its own spot on Felucca and adds the type beside it.</summary>
		private static IEntity Setup( string name, int x, string type )
		{
			// The character logs in with Owner access and moves to x on row 4800.
			Shard.Type( "[login " + name + " Owner", "[go " + x + " 4800" );
			// Both stats are set on the current mobile directly, outside the command path, so
			// every test starts from 100 hits.
			Host.Current.RawStr = 100;
			Host.Current.Hits = 100;
			// The new entity is placed where the current character stands, and its serial is
			// parsed back from the add output.
			return Added( Shard.Type( "[add " + type ) );
		}

		[Fact]
		public void SerpentBreathesAndTheDryadStripsAndReturnsClothes()
		{
			Mobile serpent = (Mobile)Setup( "serpent", 100, "MagmaSerpent" );
			// Raised to 1000 so the serpent's breath in the half-second wait leaves the player
			// alive for the robe steps.
			Host.Current.RawStr = 1000;
			Host.Current.Hits = 1000;
			// Attacking makes the serpent fight back, and the breath message lands in the output
			// of the half-second wait.
			Assert.Contains( "a magma serpent breathes on you.", Shard.Type( "[attack " + serpent.Serial, "[wait 0.5" ) );

			Mobile me = Host.Current;
			Item robe = (Item)Added( Shard.Type( "[add Robe" ) );
			Shard.Type( "[equip " + robe.Serial );
			// DoClothesRemoval is a static call made on the player directly, so no dryad fight is
			// needed.
			InsaneDryad.DoClothesRemoval( me );
			Assert.True( robe.IsChildOf( me.Backpack ) );
			Assert.IsType<ExpireArmor>( me.FindItemOnLayer( Layer.OuterTorso ) );
			// DoClothesRemovalExpire starts the return, and the 1.2-second wait lets it finish, so
			// the same robe object is back on the layer.
			InsaneDryad.DoClothesRemovalExpire( me );
			Shard.Type( "[wait 1.2" );
			Assert.Equal( robe, me.FindItemOnLayer( Layer.OuterTorso ) );
		}

		[Fact]
		public void TameablesShowTamingAndTheBondedFerretFollowsAndHealsItsMaster()
		{
			Mobile jackal = (Mobile)Setup( "ferret", 200, "BlackJackal" );
			string props = Shard.Type( "[props " + jackal.Serial );
			// The props dump is plain "Name = value" text, so the taming figures are checked as
			// substrings.
			Assert.Contains( "MinTameSkill = 115.5", props );
			Assert.Contains( "ControlSlots = 4", props );

			Mobile me = Host.Current;
			Item cage = (Item)Added( Shard.Type( "[add ImprisonedFerret" ) );
			Shard.Type( "[use " + cage.Serial );
			// Using the cage releases a HolyFerret controlled by this player; Single fails if
			// there is none or more than one.
			HolyFerret ferret = World.Mobiles.Values.OfType<HolyFerret>().Single( f => f.ControlMaster == me );
			Assert.True( ferret.IsBonded );
			// The jackal is not controlled, so all 3 followers come from the ferret.
			Assert.Equal( 3, me.Followers );
			// Hits drop to 20 so any heal shows as a rise. Moving ten tiles east and waiting 3
			// seconds checks both the follow and the heal.
			me.Hits = 20;
			Shard.Type( "[go 210 4800", "[wait 3" );
			Assert.True( ferret.InRange( me.Location, 1 ) );
			Assert.True( me.Hits > 20 );
		}

		[Fact]
		public void FairyRaisesAGoodPlayerButLeavesAnEvilOneDead()
		{
			Mobile fairy = (Mobile)Setup( "fairy", 300, "Fairy" );
			Mobile me = Host.Current;
			// Positive karma here is the case in which the fairy raises the player.
			me.Karma = 500;
			// The player is killed ten tiles from the fairy. Its ghost then walks to three tiles
			// off, and 3.5 seconds pass for the fairy to act.
			Shard.Type( "[go 310 4800", "[kill " + me.Serial, "[go 303 4800", "[wait 3.5" );
			Assert.True( me.Alive );

			// A second character at x 400 repeats the steps with its own Fairy; only the sign of
			// the karma differs.
			Setup( "evil", 400, "Fairy" );
			Host.Current.Karma = -500;
			string output = Shard.Type( "[go 410 4800", "[kill " + Host.Current.Serial, "[go 403 4800", "[wait 3.5" );
			Assert.Contains( "You may rot for your evil ways!", output );
			Assert.False( Host.Current.Alive );
		}

		[Fact]
		public void LockedDownRobinEggGivesFiveRobinsThatFlyAway()
		{
			// A house is added first. The egg added next at the same spot is then flagged
			// IsLockedDown through props.
			Setup( "robin", 500, "BaseHouse" );
			Item egg = (Item)Added( Shard.Type( "[add RobinEgg" ) );
			Shard.Type( "[props " + egg.Serial + " IsLockedDown true" );
			Assert.Contains( "attracted a group of robins", Shard.Type( "[use " + egg.Serial ) );
			// Only undeleted robins within 3 tiles of the egg are counted, so robins elsewhere in
			// the shared world do not change the count of 5.
			List<Robin> robins = World.Mobiles.Values.OfType<Robin>().Where( r => r.InRange( egg.Location, 3 ) && !r.Deleted ).ToList();
			Assert.Equal( 5, robins.Count );
			// After 7.5 seconds every one of the five counted robins is deleted.
			Shard.Type( "[wait 7.5" );
			Assert.All( robins, r => Assert.True( r.Deleted ) );
		}

		[Fact]
		public void LydiaTradesAFullBasinAndSawyerPaysForThePapers()
		{
			Mobile lydia = (Mobile)Setup( "lydia", 600, "LydiaTheSlimeResearcher" );
			Mobile me = Host.Current;
			// Walking out to 620 and back to 605 enters the researcher's range from outside, and
			// that brings the greeting.
			Assert.Contains( "Aha! You look like you're ready for action!", Shard.Type( "[go 620 4800", "[go 605 4800" ) );
			// [use opens the NPC's gump, and [reply 0 presses its first button, which hands over
			// an EmptySlimeBasin.
			Shard.Type( "[go 600 4800", "[use " + lydia.Serial, "[reply 0" );
			Assert.NotNull( me.Backpack.FindItemByType( typeof( EmptySlimeBasin ) ) );
			// The full basin is added with hue 1161. Context menu entry 0 trades it away for a
			// PigmentBottle that carries the same hue.
			Shard.Type( "[add FullSlimeBasin 1161 Blue", "[menu " + lydia.Serial + " 0" );
			Assert.Null( me.Backpack.FindItemByType( typeof( FullSlimeBasin ) ) );
			Assert.Equal( 1161, me.Backpack.FindItemByType( typeof( PigmentBottle ) ).Hue );

			Mobile sawyer = (Mobile)Added( Shard.Type( "[add Sawyer" ) );
			// The Sawyer NPC's first context menu entry opens the SmugglerQuestGump.
			Assert.Contains( "gump SmugglerQuestGump", Shard.Type( "[menu " + sawyer.Serial + " 0" ) );
			Item papers = (Item)Added( Shard.Type( "[add StolenReleasePapers" ) );
			Assert.Contains( "I thank you kindly", Shard.Type( "[drop " + papers.Serial + " " + sawyer.Serial ) );
			// The reward for the papers is gold, anywhere from 1000 to 5000.
			Assert.InRange( me.Backpack.GetAmount( typeof( Gold ) ), 1000, 5000 );
		}

		[Fact]
		public void VillagersHintOnlyWithABasinAndGhostsSpeakOnlyWithSoundOfSpirits()
		{
			Setup( "talk", 700, "HintGhostA" );
			// Fifteen villagers stand at the player's start spot, so all of them are near the walk
			// back to 701, 4801.
			for ( int i = 0; i < 15; ++i )
				Shard.Type( "[add SlimeEventNujelmVillager" );
			// Going out to 720 and back enters the ghost's and villagers' range from outside.
			// Without SoundOfSpirits the ghost is heard only as the cannot-hear line, and without
			// a basin no villager gives a hint.
			string without = Shard.Type( "[go 720 4800", "[go 701 4801" );
			Assert.Contains( "The spirit speaks, but you cannot hear it", without );
			Assert.DoesNotContain( "most colorful acid slime", without );

			Shard.Type( "[add EmptySlimeBasin", "[add SoundOfSpirits" );
			// Right after the items are added the ghost is silent. After the 10-second wait the
			// next pass gets its full words and the villager's slime hint.
			Assert.DoesNotContain( "The spirit speaks", Shard.Type( "[go 720 4800", "[go 701 4801" ) );
			Shard.Type( "[wait 10" );
			string with = Shard.Type( "[go 720 4800", "[go 701 4801" );
			Assert.Contains( "The spirit speaks: The best kept secrets", with );
			Assert.Contains( "most colorful acid slime", with );
		}

		[Fact]
		public void HeroesPickUpLootAndRetreatInsteadOfDying()
		{
			Mobile dupre = (Mobile)Setup( "hero", 800, "DupreFighter" );
			Item gold = (Item)Added( Shard.Type( "[add Gold 100" ) );
			// The gold lies one tile off from the fighter. Within 4 seconds he walks over and the
			// stack ends in his backpack.
			Shard.Type( "[drop " + gold.Serial + " 801 4801", "[wait 4" );
			Assert.True( gold.IsChildOf( dupre.Backpack ) );

			// [kill does not kill this hero: he announces a retreat, stays alive, and is deleted
			// within 5.2 seconds.
			Assert.Contains( "Dupre: I must retreat to heal my wounds!", Shard.Type( "[kill " + dupre.Serial ) );
			Assert.True( dupre.Alive );
			Shard.Type( "[wait 5.2" );
			Assert.True( dupre.Deleted );
		}

		[Fact]
		public void AHeroFightsAnEvilCreatureNearHim()
		{
			Mobile hero = (Mobile)Setup( "s2hero", 900, "LordBritishFighter" );
			// The player steps three tiles off, so the bat added at the player's feet is near the
			// hero but not on him.
			Shard.Type( "[go 900 4803" );
			Mobile bat = (Mobile)Added( Shard.Type( "[add BlackBat" ) );
			Shard.Type( "[wait 3" );
			Assert.Equal( bat, hero.Combatant );
			Assert.True( hero.InRange( bat.Location, 1 ) );
			// Within 3 seconds the hero has taken the bat as combatant, closed to one tile and
			// damaged it.
			Assert.True( bat.Hits < bat.HitsMax );
		}

		[Fact]
		public void OnlyAFootballPlayerPicksUpTheBallAndPassesItToATeammate()
		{
			// "true" is passed to the FootballPlayer constructor through [add.
			Mobile a = (Mobile)Setup( "s2coach", 1000, "FootballPlayer true" );
			Shard.Type( "[go 1000 4802" );
			Mobile b = (Mobile)Added( Shard.Type( "[add FootballPlayer true" ) );
			// Any ball b already carries is deleted, so the dropped FootBall is the only one in
			// play.
			b.Backpack.FindItemByType( typeof( FootBall ) )?.Delete();
			// b drops to 50 hits while a keeps its full hits, so a is a teammate with at least b's
			// hits.
			Shard.Type( "[props " + b.Serial + " Hits 50" );
			Item ball = (Item)Added( Shard.Type( "[add FootBall" ) );
			Shard.Type( "[drop " + ball.Serial + " 1002 4802", "[go 1002 4802" );
			// A null Parent shows the ball is still on the ground after the non-player character
			// stood on its tile.
			Assert.Null( ball.Parent );

			// b walks over the ball and passes it to a, the teammate with at least its hits; a's path misses the spot.
			Shard.Type( "[go 1000 4780", "[login s2kicker", "[go 1008 4802", "[wait 0.5" );
			Assert.True( ball.IsChildOf( a.Backpack ) );
		}

		[Fact]
		public void IrkTakesItsFoesFormAndTurnsBackWhenTheFoeIsGone()
		{
			Mobile irk = (Mobile)Setup( "irk", 1800, "Irk" );
			// Fishing 66 gives the player a skill value Irk can copy; attacking makes the player
			// its foe.
			Shard.Type( "[setskill Fishing 66", "[attack " + irk.Serial, "[wait 0.5" );
			// The three values are compared at once as an array. After half a second Irk bears the
			// player's login name, a body of 400 and the player's Fishing.
			Assert.Equal( new object[] { "irk", 400, 66.0 }, new object[] { irk.Name, irk.Body.BodyID, irk.Skills[SkillName.Fishing].Base } );
			// Moving 50 tiles away ends the fight. Irk takes back its own name, hue and body,
			// Fishing returns to 0, and its Spellweaving is at least 108.9.
			Shard.Type( "[go 1850 4800", "[wait 0.5" );
			Assert.Equal( new object[] { "Irk", 1161, 264, 0.0 }, new object[] { irk.Name, irk.Hue, irk.Body.BodyID, irk.Skills[SkillName.Fishing].Base } );
			Assert.True( irk.Skills[SkillName.Spellweaving].Base >= 108.9 );
		}

		[Fact]
		public void KilledSmugglersBeetleStandsAndItsCorpseHoldsThePapersForSawyer()
		{
			Mobile smuggler = (Mobile)Setup( "smuggler", 1900, "smugglernpc" );
			// Whether the mount's pack holds the papers varies, so smugglers are added until one
			// does. The cast needs each added smugglernpc to have a Mount, and the earlier
			// smugglers stay in the world.
			while ( !( (Mobile)smuggler.Mount ).Backpack.Items.Exists( i => i is StolenReleasePapers ) )
				smuggler = (Mobile)Added( Shard.Type( "[add smugglernpc" ) );
			Mobile beetle = (Mobile)smuggler.Mount;
			// Killing the rider leaves the beetle alive, standing where the rider fell.
			Shard.Type( "[kill " + smuggler.Serial );
			Assert.Equal( smuggler.Location, beetle.Location );
			Shard.Type( "[kill " + beetle.Serial );
			// The beetle's corpse is found by its Owner. Both Single calls require exactly one
			// such corpse, holding exactly one set of papers.
			Item papers = World.Items.Values.OfType<Corpse>().Single( c => c.Owner == beetle ).Items.Single( i => i is StolenReleasePapers );
			Mobile sawyer = (Mobile)Added( Shard.Type( "[add Sawyer" ) );
			Assert.Contains( "I thank you kindly", Shard.Type( "[drop " + papers.Serial + " " + sawyer.Serial ) );
		}

		[Fact]
		public void ACreatureAddedAtStaffsFeetTakesThePlayerBeside()
		{
			// The prey logs in first and stands one tile from the spot the staff character is
			// about to use.
			Shard.Type( "[login prey", "[go 2100 4801" );
			Setup( "staff", 2100, "DesertSeeker" );
			// Output lines carry the name of the receiving character in brackets. Within 3 seconds
			// the creature hits the prey, and nothing in the output reaches the staff character.
			string fight = Shard.Type( "[wait 3" );
			Assert.Contains( "[prey] a desert hunter hits you for", fight );
			Assert.DoesNotContain( "[staff]", fight );
		}

		[Fact]
		public void PetsObeyOrdersByTheirControlChance()
		{
			BaseCreature squirrel = (BaseCreature)Setup( "tamer", 2000, "holysquirrel" );
			Mobile me = Host.Current;
			// The squirrel becomes this player's pet through props alone, without taming, with
			// Chivalry set to 80.
			Shard.Type( "[setskill Chivalry 80", "[props " + squirrel.Serial + " Controlled true", "[props " + squirrel.Serial + " ControlMaster " + me.Serial );
			// Karma is set directly between orders. At -10000 the order is ignored, and at 10000
			// it is obeyed, so karma enters this pet's obedience.
			me.Karma = -10000;
			Assert.Contains( "a holy squirrel ignores your order.", Shard.Type( "all stay" ) );
			me.Karma = 10000;
			Shard.Type( "all stay" );
			Assert.Equal( OrderType.Stay, squirrel.ControlOrder );

			BaseCreature jackal = (BaseCreature)Added( Shard.Type( "[add BlackJackal" ) );
			// The jackal is ordered by name rather than "all", with AnimalTaming at 120, which is
			// above its MinTameSkill of 115.5.
			Shard.Type( "[setskill AnimalTaming 120", "[props " + jackal.Serial + " Controlled true", "[props " + jackal.Serial + " ControlMaster " + me.Serial, "a black jackal stay" );
			Assert.Equal( OrderType.Stay, jackal.ControlOrder );
		}
	}
}
