/*
 * Drives the event controllers through the one shared host by typing console lines and checking
 * the captured output, where each character's messages carry its name in brackets. Helpers pull
 * the serial that "[add" prints, find characters by name and items by hex serial. SignUp opens a
 * controller's registration and has each player answer it. CtfField builds a two-team
 * capture-the-flag field near 6000,6000 that several tests reuse. World state carries from test to
 * test, so tests that switch on Autostart or set teams switch them back, and most stop their event
 * before returning.
 */
using Server;
using Server.EventSystem;
using Server.Items;
using Xunit;

namespace Scripts.Tests
{
	public class EventTests
	{
		/// <summary>
		/// Takes the first space-delimited word after the first "added " in the output, which is
		/// the new item's serial; it throws IndexOutOfRangeException when the output has no "added
		/// ".
		/// </summary>
		private static string Added( string output ) { return output.Split( "added " )[1].Split( ' ' )[0]; }

		/// <summary>
		/// First throws when no mobile has the name, and picks the earliest in World.Mobiles when
		/// two do.
		/// </summary>
		private static Mobile Char( string name ) { return World.Mobiles.Values.First( m => m.Name == name ); }

		/// <summary>
		/// Base 16 parsing accepts a leading "0x"; the cast returns null when no item has the
		/// serial and throws when the item is of another type.
		/// </summary>
		private static T Item<T>( string serial ) where T : Item { return (T)World.FindItem( new Serial( Convert.ToInt32( serial, 16 ) ) ); }

		/// <summary>Logs the players in, has the controller open its sign-up and each player sign up.</summary>
		private static string SignUp( BaseEventController c, params string[] players )
		{
			// Each player is logged in before registration opens, so each is online when the
			// sign-up goes out.
			foreach ( string p in players )
				Shard.Type( "[login " + p );
			// Opening the sign-up is run directly on the controller, and its printed text starts
			// the returned output.
			string output = Shard.Run( () => c.PreStartEvent() );
			foreach ( string p in players )
				output += Shard.Type( "[login " + p, "[reply 1" );
			// Switching back to admin leaves later typed lines acting with staff rights.
			return output + Shard.Type( "[login admin" );
		}

		/// <summary>A CTF field at 6000..6020: two bases with their flags and a CustomRegion with the controller, in place of an earlier test's.</summary>
		private static CtfEventController CtfField( string name, params string[] players )
		{
			// Drops region controls left inside 5995..6020 by an earlier call, so only the new
			// region covers the field; ToList is needed because deleting while enumerating
			// World.Items.Values would change the collection.
			foreach ( Item old in World.Items.Values.Where( i => i is Server.Regions.RegionControl && i.X >= 5995 && i.X <= 6020 && i.Y >= 5995 && i.Y <= 6020 ).ToList() )
				old.Delete();
			string c = Added( Shard.Type( "[login admin", "[go 6000 6000", "[add CtfEventController" ) );
			// MaxPoints 1 makes one capture win the event, SignupMinutes 0 closes sign-up at once,
			// and five-minute flag timeouts outlast every test; 6030,6030 lies outside the region.
			foreach ( string line in new[] { "TeamsAmt 2", "EventName " + name, "MaxPoints 1", "SignupMinutes 0", "TeleportStartMap Felucca",
				"Team1Start 6001 6001 0", "Team2Start 6009 6009 0", "TimeOutHoldFlag 00:05:00", "TimeOutDropFlag 00:05:00", "TeleportStopLoc 6030 6030 0" } )
				Shard.Type( "[props " + c + " " + line );
			for ( int team = 1; team <= 2; ++team )
			{
				// Team 1's base sits at 6002 beside its start at 6001, and team 2's at 6008 beside
				// 6009, so a team 2 player stepping onto 6002 takes team 1's flag and scores back
				// at 6008.
				int at = team == 1 ? 6002 : 6008;
				// "[go" puts admin on the tile first because "[add" places the item where admin
				// stands; the flag below lands on the same tile.
				string b = Added( Shard.Type( "[go " + at + " " + at, "[add CtfFlagBase" ) );
				Shard.Type( "[props " + b + " Controller " + c, "[props " + b + " Team " + team );
				Shard.Type( "[props " + Added( Shard.Type( "[add CtfFlag" ) ) + " Base " + b );
			}
			string r = Added( Shard.Type( "[add RegionControl" ) );
			// The area 5995..6020 holds both starts and both bases, and CurEventControlStone ties
			// the region's rules to this controller.
			Shard.Type( "[props " + r + " Area 5995 5995 6020 6020", "[props " + r + " CurEventControlStone " + c );
			CtfEventController ctf = Item<CtfEventController>( c );
			SignUp( ctf, players );
			// The short wait lets the zero-minute sign-up close, after which the event is running
			// (EventStatus 2).
			Shard.Type( "[wait 0.1" );
			return ctf;
		}

		[Fact]
		public void AutostartOpensSignupAndPlayersRegister()
		{
			// Before any controller exists, [event reports no event.
			Assert.Contains( "There is no ongoing event at the moment", Shard.Type( "[login ev_a", "[event" ) );
			// ev_b is logged in here so it is online to receive the opening broadcast.
			string c = Added( Shard.Type( "[login ev_b", "[login admin", "[add TestEventController" ) );
			// A NextAutoStart in the past with Autostart on makes the controller due at once.
			foreach ( string line in new[] { "EventName Signup Night", "MinMembers 2", "SignupMinutes 2", "Autostart true", "NextAutoStart 2000-01-01" } )
				Shard.Type( "[props " + c + " " + line );
			// The wait gives the due controller time to open sign-up and message the online
			// characters.
			string output = Shard.Type( "[wait 61" );
			Assert.Contains( "[ev_a] gump eventsystemgump", output );
			Assert.Contains( "[ev_b] Registration has opened for \"Signup Night\".", output );

			Assert.Contains( "[ev_a] You have been registered for the event.", Shard.Type( "[login ev_a", "[event", "[reply 1" ) );
			output = Shard.Type( "[event" );
			Assert.Contains( "Registered Members", output );
			Assert.Contains( "    ev_a", output );
			// Reply 3 unregisters; reply 1 then registers ev_a again.
			Assert.Contains( "You have been unregistered from the event", Shard.Type( "[reply 3" ) );
			Shard.Type( "[event", "[reply 1" );

			output = Shard.Type( "[login admin", "[event" );
			// Only admin's [event gump shows button 5, and its reply 4 stops the event.
			Assert.Contains( "button 5", output );
			output = Shard.Type( "[reply 4" );
			Assert.Contains( "[ev_a] The event has been stopped manually", output );
			Assert.Contains( "[ev_a] The event \"Signup Night\" has ended.", output );
			Assert.Null( BaseEventController.GetCurEvent() );
			// Autostart is turned off so this controller does not reopen during later tests'
			// waits.
			Shard.Type( "[props " + c + " Autostart false" );
		}

		[Fact]
		public void EventStartsWithBalancedTeamsAndEndsAtTheStopPoint()
		{
			CtfEventController ctf = CtfField( "Start Stop", "ev_s1", "ev_s2" );
			Mobile s1 = Char( "ev_s1" ), s2 = Char( "ev_s2" );
			Assert.Equal( 2, ctf.EventStatus );
			// Two players are split one per team and tinted 97 and 37 by team.
			Assert.Equal( new[] { 1, 2 }, new[] { s1.Team, s2.Team } );
			Assert.Equal( new[] { 97, 37 }, new[] { s1.SolidHueOverride, s2.SolidHueOverride } );
			Assert.Equal( new Point3D( 6009, 6009, 0 ), s2.Location );

			string output = Shard.Type( "[event", "[reply 4" );
			Assert.Contains( "[ev_s1] The event \"Start Stop\" has ended.", output );
			// Stopping teleports members to TeleportStopLoc, clears Team to 0 and SolidHueOverride
			// to -1.
			Assert.Equal( new Point3D( 6030, 6030, 0 ), s1.Location );
			Assert.Equal( new[] { 0, -1 }, new[] { s2.Team, s2.SolidHueOverride } );
		}

		[Fact]
		public void TooSmallSignupIsCancelledAndRescheduled()
		{
			string c = Added( Shard.Type( "[login ev_few", "[login admin", "[add TestEventController" ) );
			// With MinMembers 1 and the only registrant logging out, zero registered members
			// remain when sign-up closes.
			Shard.Type( "[props " + c + " EventName Few", "[props " + c + " MinMembers 1", "[props " + c + " SignupMinutes 0" );
			TestEventController test = Item<TestEventController>( c );
			SignUp( test, "ev_gone" );
			Shard.Type( "[login ev_gone", "[logout" );
			Assert.Contains( "[ev_few] Not enough players have registered for event \"Few\".  It has been cancelled.", Shard.Type( "[wait 0.1" ) );
			Assert.Equal( 0, test.EventStatus );
			// Cancelling pushes NextAutoStart more than 15 hours ahead and leaves the status at 0.
			Assert.True( test.NextAutoStart > DateTime.Now + TimeSpan.FromHours( 15 ) );
			Assert.Null( BaseEventController.GetCurEvent() );
			Assert.False( BaseEventController.IsInAnEvent( Char( "ev_gone" ) ) );
		}

		[Fact]
		public void DueControllerIsPostponedWhileAnotherRuns()
		{
			string a = Added( Shard.Type( "[login ev_p", "[login admin", "[add TestEventController" ) );
			string b = Added( Shard.Type( "[add TestEventController" ) );
			// b is due at once but a will already hold the event slot.
			Shard.Type( "[props " + b + " Autostart true", "[props " + b + " NextAutoStart 2000-01-01" );
			TestEventController running = Item<TestEventController>( a ), due = Item<TestEventController>( b );
			Shard.Type( "[props " + a + " MinMembers 1" );
			Shard.Run( () => running.PreStartEvent() );
			Assert.Equal( 1, running.EventStatus );
			// While a is in sign-up (status 1), the due controller is postponed by more than 29
			// minutes instead of starting.
			BaseEventController.CheckEventsStart();
			Assert.True( due.NextAutoStart > DateTime.Now + TimeSpan.FromMinutes( 29 ) );
			Assert.Equal( 0, due.EventStatus );
			// Switching b off and stopping a keep them from touching later tests.
			Shard.Type( "[props " + b + " Autostart false" );
			Shard.Run( () => running.StopEvent() );
		}

		[Fact]
		public void CtfFlagIsTakenCarriedAndScored()
		{
			CtfField( "Flag Run", "ev_c1", "ev_c2" );
			string output = Shard.Type( "[login ev_c2", "[go 6002 6002" );
			// ev_c2 is on team 2, which the messages name Red Team, and taking team 1's flag is
			// broadcast to ev_c1.
			Assert.Contains( "[ev_c1] Red Team: Took the flag", output );
			Mobile carrier = Char( "ev_c2" );
			Assert.NotNull( CtfEventController.GetFlag( carrier ) );
			// The carrier is tinted 2045 while holding the flag.
			Assert.Equal( 2045, carrier.SolidHueOverride );

			// Holding the flag blocks skills and using items, here the carrier's own backpack.
			Assert.Contains( "You cannot use skills while you hold the flag!", Shard.Type( "[useskill Hiding" ) );
			Assert.Contains( "You cannot do that while you hold the flag!", Shard.Type( "[use " + carrier.Backpack.Serial ) );

			// Reaching its own base at 6008 scores, and with MaxPoints 1 that point wins and ends
			// the event.
			output = Shard.Type( "[go 6008 6008" );
			Assert.Contains( "Red Team: Won the CTF!", output );
			Assert.Contains( "[ev_c1] Red Team: Scored a point!", output );
			Assert.Contains( "The event \"Flag Run\" has ended.", output );
			Assert.Null( CtfEventController.GetFlag( carrier ) );
		}

		[Fact]
		public void KilledCarrierDropsTheFlagAndRespawnsAtTheTeamStart()
		{
			CtfEventController ctf = CtfField( "Flag Fall", "ev_k1", "ev_k2" );
			Mobile carrier = Char( "ev_k2" );
			// The carrier takes the flag at 6002 and moves to 6005 before being killed.
			Shard.Type( "[login ev_k2", "[go 6002 6002", "[go 6005 6005" );
			string output = Shard.Type( "[login admin", "[kill " + carrier.Serial );
			Assert.Contains( "[ev_k1] ev_k2 was killed by admin", output );
			Assert.Contains( "[ev_k2] You will respawn in 5 seconds.", output );
			// The killed carrier stays alive, and the flag lies loose on the ground at 6005 where
			// it fell.
			Assert.True( carrier.Alive );
			Assert.Contains( World.Items.Values, i => i is CtfFlag && i.Parent == null && i.Location == new Point3D( 6005, 6005, 0 ) );

			// After the five-second respawn the carrier is back at Team2Start, unfrozen.
			Shard.Type( "[wait 5.5" );
			Assert.Equal( new Point3D( 6009, 6009, 0 ), carrier.Location );
			Assert.False( carrier.Frozen );
			// A team 1 player stepping onto the dropped flag returns it.
			Assert.Contains( "[ev_k1] Blue Team: Returned the flag", Shard.Type( "[login ev_k1", "[go 6005 6005" ) );
			Shard.Run( () => ctf.StopEvent() );
		}

		[Fact]
		public void EventRegionHarmFollowsTeams()
		{
			// The controller is never started; the region alone applies team rules to whoever
			// stands in 6090..6110.
			string c = Added( Shard.Type( "[login ev_h1", "[login ev_h2", "[login ev_h3", "[login admin", "[go 6100 6100", "[add TestEventController" ) );
			string r = Added( Shard.Type( "[add RegionControl" ) );
			Shard.Type( "[props " + r + " Area 6090 6090 6110 6110", "[props " + r + " CurEventControlStone " + c );
			Mobile h1 = Char( "ev_h1" ), h2 = Char( "ev_h2" ), h3 = Char( "ev_h3" );
			foreach ( Mobile m in new[] { h1, h2, h3 } )
				m.MoveToWorld( new Point3D( 6100, 6100, 0 ), Map.Felucca );
			h1.Team = 1;
			h2.Team = 2;
			// Different nonzero teams may fight, team 0 can neither attack nor be attacked by a
			// team member, and the same team cannot fight.
			Assert.Contains( "[ev_h1] You hit ev_h2", Shard.Type( "[login ev_h1", "[attack " + h2.Serial ) );
			Assert.Contains( "You cannot attack that.", Shard.Type( "[attack " + h3.Serial ) );
			Assert.Contains( "You cannot attack that.", Shard.Type( "[login ev_h3", "[attack " + h1.Serial ) );
			h2.Team = 1;
			Assert.Contains( "You cannot attack that.", Shard.Type( "[login ev_h1", "[attack " + h2.Serial ) );
			// Characters in the region but outside the event are also barred from skills.
			Assert.Contains( "You are not part of this event and cannot do that!", Shard.Type( "[login ev_h3", "[useskill Hiding" ) );
			h1.Team = h2.Team = 0;
		}

		[Fact]
		public void PvpTourneyRunsAMatchAndEnds()
		{
			string c = Added( Shard.Type( "[login ev_t1", "[login ev_t2", "[login admin", "[go 6200 6200", "[add PvpTourneyEventController" ) );
			foreach ( string line in new[] { "MembersPerTeam 1", "MinMembers 2", "EventName Tourney", "SignupMinutes 0", "TeleportStartMap Felucca", "TeleportStopLoc 6250 6250 0" } )
				Shard.Type( "[props " + c + " " + line );
			// The arena covers 6205..6216 and sends finished fighters to OutLocation 6220,6220.
			string arena = Added( Shard.Type( "[go 6210 6210", "[add TourneyArena" ) );
			foreach ( string line in new[] { "Area 6205 6205 6216 6216", "OutLocation 6220 6220 0", "Controller " + c } )
				Shard.Type( "[props " + arena + " " + line );
			string output = Shard.Type( "[use " + arena );
			// Using the arena shows its bounds, printed with z from -128 to 128.
			Assert.Contains( "bounds [(6205, 6205, -128) - (6216, 6216, 128)] on Felucca", output );
			Assert.Contains( World.Items.Values, i => i is wallgenerator.WallPiece && i.Location == new Point3D( 6210, 6210, 0 ) );

			string gate = Added( Shard.Type( "[add Moongate" ) );
			Item<Moongate>( gate ).Target = new Point3D( 6300, 6300, 0 );
			Item<Moongate>( gate ).TargetMap = Map.Felucca;
			SignUp( Item<PvpTourneyEventController>( c ), "ev_t1", "ev_t2" );
			output = Shard.Type( "[wait 11" );
			Assert.Contains( "[ev_t1] Match 1: Started", output );
			Mobile t1 = Char( "ev_t1" ), t2 = Char( "ev_t2" );
			// When match 1 starts, t1 stands at 6210,6207 inside the arena.
			Assert.Equal( new Point3D( 6210, 6207, 0 ), t1.Location );

			// During a match fighters cannot travel and outsiders cannot attack them.
			Assert.Contains( "You cannot travel from here.", Shard.Type( "[login ev_t1", "[go 6210 6210" ) );
			Assert.Contains( "You cannot attack that.", Shard.Type( "[login admin", "[go 6210 6208", "[attack " + t1.Serial ) );
			t1.MoveToWorld( new Point3D( 6210, 6212, 0 ), Map.Felucca );
			Shard.Type( "[wait 5" );
			Assert.Contains( "[ev_t2] You hit ev_t1", Shard.Type( "[login ev_t2", "[attack " + t1.Serial ) );
			// The region also refuses double-clicking a travel item.
			Assert.False( t1.Region.OnDoubleClick( t1, new braceoftravel() ) );

			// Killing t1 ends the match for t2, leaves t1 alive and sends t2 to OutLocation; 22
			// seconds later the event ends and t2 goes to the stop point.
			output = Shard.Type( "[login admin", "[kill " + t1.Serial );
			Assert.Contains( "[ev_t2] Match 1: Match Ended, winner is ev_t2", output );
			Assert.True( t1.Alive );
			Assert.Equal( new Point3D( 6220, 6220, 0 ), t2.Location );
			output = Shard.Type( "[wait 22" );
			Assert.Contains( "[ev_t2] The event \"Tourney\" has ended.", output );
			Assert.Equal( new Point3D( 6250, 6250, 0 ), t2.Location );

			SignUp( Item<PvpTourneyEventController>( c ), "ev_t1", "ev_t2" );
			Assert.Contains( "[ev_t1] Match 1: Started", Shard.Type( "[wait 11" ) );
			Shard.Run( () => Item<PvpTourneyEventController>( c ).StopEvent() );
			Shard.Type( "[wait 1.1", "[login ev_t1", "[go 6210 6210" );
			Assert.Equal( new Point3D( 6300, 6300, 0 ), t1.Location );

			// Two per team with four members pairs t1 with t3 and t2 with t4.
			Shard.Type( "[login ev_t3", "[login ev_t4", "[login admin", "[props " + c + " MembersPerTeam 2", "[props " + c + " MinMembers 4" );
			SignUp( Item<PvpTourneyEventController>( c ), "ev_t1", "ev_t2", "ev_t3", "ev_t4" );
			Shard.Type( "[wait 11", "[kill " + t1.Serial, "[kill " + t2.Serial );
			// Killing t2 and then t4 finishes their team, so t1's team wins although t1 also died.
			Assert.Contains( "[ev_t1] Match 1: Match Ended, winners are ev_t1, ev_t3", Shard.Type( "[kill " + Char( "ev_t4" ).Serial ) );
			Shard.Run( () => Item<PvpTourneyEventController>( c ).StopEvent() );
		}

		[Fact]
		public void EventStoneOpensGatesAndPlayersJoin()
		{
			string stone = Added( Shard.Type( "[login ev_j", "[login ev_j2", "[login admin", "[go 6400 6400", "[add eventstone" ) );
			Shard.Type( "[props " + stone + " EventName Gathering", "[props " + stone + " TeleLocation 6450 6450 0", "[props " + stone + " EventMap Felucca" );
			Assert.Contains( "Status: OFF", Shard.Type( "[use " + stone ) );
			string output = Shard.Type( "[reply 1" );
			Assert.Contains( "[ev_j] gump eventgump", output );
			Assert.Contains( "Join now!", output );
			// Opening the stone places 65 gates named after the event and sends the join gump.
			Assert.Equal( 65, World.Items.Values.Count( i => i is Moongate && i.Name == "Gathering Event" ) );

			// Answering the gump teleports the player to TeleLocation.
			Assert.Contains( "You have been teleported to the event", Shard.Type( "[login ev_j", "[reply 1" ) );
			Assert.Equal( new Point3D( 6450, 6450, 0 ), Char( "ev_j" ).Location );

			// Reply 2 removes every gate and closes the gump for ev_j2, who never answered it.
			Shard.Type( "[login admin", "[use " + stone, "[reply 2" );
			Assert.Equal( 0, World.Items.Values.Count( i => i is Moongate && i.Name == "Gathering Event" ) );
			Assert.False( Char( "ev_j2" ).HasGump( typeof( Server.Gumps.eventgump ) ) );
		}

		[Fact]
		public void MemberWhoLogsOutDuringTheEventComesBackAtTheStopPoint()
		{
			string c = Added( Shard.Type( "[login quit", "[login admin", "[go 1800 1818", "[add TestEventController" ) );
			foreach ( string line in new[] { "EventName Quitters", "MinMembers 1", "SignupMinutes 0", "TeleportStartMap Felucca", "TeleportStartLoc 1810 1818 0", "TeleportStopMap Felucca", "TeleportStopLoc 1820 1818 0" } )
				Shard.Type( "[props " + c + " " + line );
			SignUp( Item<TestEventController>( c ), "quit" );
			Mobile quitter = Char( "quit" );
			Shard.Type( "[wait 0.1" );
			Assert.Equal( new Point3D( 1810, 1818, 0 ), quitter.Location );
			// Logging out prints "disconnected" and leaves the console acting as admin.
			Assert.Contains( "[quit] disconnected", Shard.Type( "[login quit", "[logout" ) );
			Assert.Equal( "admin", Host.Current.Name );
			Shard.Type( "[event", "[reply 4" );
			// The offline member is parked on Map.Internal with LogoutLocation set to the stop
			// point, where logging in again puts it.
			Assert.Equal( new object[] { Map.Internal, new Point3D( 1820, 1818, 0 ) }, new object[] { quitter.Map, quitter.LogoutLocation } );
			Shard.Type( "[login quit" );
			Assert.Equal( new object[] { Map.Felucca, new Point3D( 1820, 1818, 0 ) }, new object[] { quitter.Map, quitter.Location } );
		}
	}
}
