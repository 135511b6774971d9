/*
 * Checks what Host.Start sets up in the shared shard and runs console commands: cls access, debug
 * categories, world chat, the artifact-chance toggle, house duplication and forced decay, the
 * server list, and a save and restart in a separate process. Tests that change the current player
 * log admin back in. Added<T> looks up an item by the hex serial printed by [add and returns null
 * when the item is not a T.
 */
using Server;
using Server.Commands;
using Server.Multis;
using Server.Network;
using Xunit;

namespace Scripts.Tests
{
	public class StartAndCommandsTests
	{
		/// <summary>
		/// Runs once, before the first test of this class touches the shard.
		/// </summary>
		static StartAndCommandsTests() { Shard.Type( "[login admin" ); }

		private static T Added<T>( string output ) where T : class
		{
			string serial = output.Split( "added " )[1].Split( ' ' )[0];
			return World.FindItem( new Serial( Convert.ToInt32( serial, 16 ) ) ) as T;
		}

		[Fact]
		public void StartRunsConfigureAndInitialize()
		{
			Assert.Equal( Expansion.UOTD, Core.Expansion );
			Assert.False( Mobile.InsuranceEnabled );
			Assert.True( CommandSystem.Entries.ContainsKey( "showdebug" ) );
			Assert.Equal( "admin", Host.Current.Name );
		}

		[Fact]
		public void ClsIsRefusedToPlayers()
		{
			// The bracketed name at the start of each line is the player who receives the message.
			Assert.Contains( "[clsplayer] You do not have access to that command.", Shard.Type( "[login clsplayer", "[cls" ) );
			Assert.DoesNotContain( "access", Shard.Type( "[login admin", "[cls" ) );
		}

		[Fact]
		public void DebugCategoriesGateWrites()
		{
			string output = Shard.Type( "[login admin", "[debug testcat", "[consoledebug on", "[showdebug" );
			Assert.Contains( "Turned testcat debugging on", output );
			Assert.Contains( "testcat: ON", output );
			Assert.Contains( "Displaying debug info to console: ON", output );
			// Writes to an enabled category reach the console with their format arguments filled
			// in; a category that was never turned on prints nothing.
			Assert.Contains( "hello 7", Shard.Run( () => Debugger.Write( "testcat", "hello {0}", 7 ) ) );
			Assert.Contains( "plain line", Shard.Run( () => Debugger.Write( "testcat", false, "plain line" ) ) );
			Assert.Equal( "", Shard.Run( () => Debugger.Write( "othercat", "never" ) ) );

			Assert.Contains( "Turned testcat debugging off", Shard.Type( "[undebug testcat" ) );
			Assert.Equal( "", Shard.Run( () => Debugger.Write( "testcat", "hidden" ) ) );

			// With the category on but console output off, writes still print nothing.
			Shard.Type( "[debug testcat", "[consoledebug off" );
			Assert.Equal( "", Shard.Run( () => Debugger.Write( "testcat", "hidden" ) ) );
			output = Shard.Type( "[consoledebug", "[undebug", "[showdebug" );
			Assert.Contains( "Console debug is: OFF", output );
			Assert.Contains( "Removed all debugging", output );
			Assert.Contains( "testcat: OFF", output );
			Assert.Contains( "othercat: OFF", output );
		}

		[Fact]
		public void WorldChatReachesPlayersWithChatOn()
		{
			// quiet turns chat off and listener turns it on; admin also hears the message without
			// having typed @on.
			Shard.Type( "[login quiet", "[c @off", "[login listener", "[c @on" );
			string output = Shard.Type( "[login talker", "[c hello there" );
			Assert.Contains( "[listener] [talker]: hello there", output );
			Assert.Contains( "[admin] [talker]: hello there", output );
			Assert.DoesNotContain( "[quiet]", output );

			// A player with chat off cannot send, and [c with no text prints the usage.
			output = Shard.Type( "[login quiet", "[c unheard", "[c" );
			Assert.DoesNotContain( "unheard", output );
			Assert.Contains( "usage: \"[c @on\" to turn on chat", output );
			// [chat from staff reaches listeners with a * before the sender's name.
			Assert.Contains( "[listener] *[admin]: staff", Shard.Type( "[login admin", "[chat staff" ) );
		}

		[Fact]
		public void ArtyChanceToggles()
		{
			string output = Shard.Type( "[login arty", "[artychance", "[artychance" );
			Assert.Contains( "You have enabled displaying artifact chance", output );
			Assert.Contains( "You have disabled displaying artifact chance", output );
			// Two toggles leave the flag off.
			Assert.False( ( (Server.Mobiles.PlayerMobile)Host.Current ).showartychance );
		}

		[Fact]
		public void DupeHouseCopiesCustomHouses()
		{
			HouseFoundation house = Added<HouseFoundation>( Shard.Type( "[login admin", "[add HouseFoundation" ) );
			string sign = house.Sign.Serial.ToString();
			// Direction n with offset 3 gives tile offset 0,-3, so the copy stands at house.Y - 3.
			Assert.Contains( "Duping with tile offset 0,-3", Shard.Type( "[DupeHouse n 3", "[target " + sign ) );
			Assert.Contains( World.Items.Values, i => i is HouseFoundation && i != house && i.X == house.X && i.Y == house.Y - 3 );

			// Without arguments the command asks for a location, and the copy lands on the
			// targeted point, z included.
			Assert.Contains( "Select location for new house", Shard.Type( "[DupeHouse", "[target " + sign, "[target " + ( house.X + 8 ) + " " + house.Y + " 7" ) );
			Assert.Contains( World.Items.Values, i => i is HouseFoundation && i.Location.Equals( new Point3D( house.X + 8, house.Y, 7 ) ) );

			// An offset below 1 is refused before any target is asked for.
			Assert.Contains( "Invalid tile offset, must be at least 1", Shard.Type( "[DupeHouse w 0" ) );
			BaseHouse plain = Added<BaseHouse>( Shard.Type( "[add BaseHouse" ) );
			// Only a HouseFoundation can be copied; a plain BaseHouse is refused.
			Assert.Contains( "You can only dupe custom houses.", Shard.Type( "[DupeHouse s 2", "[target " + plain.Sign.Serial ) );
		}

		[Fact]
		public void ForceIdocStartsCollapse()
		{
			BaseHouse house = Added<BaseHouse>( Shard.Type( "[login admin", "[add BaseHouse" ) );
			Assert.Contains( "The idoc process has now been started", Shard.Type( "[forceidoc", "[target " + house.Sign.Serial ) );
			Assert.Equal( DecayLevel.IDOC, house.DecayLevel );

			BaseHouse kept = Added<BaseHouse>( Shard.Type( "[add BaseHouse" ) );
			// RestrictDecay on the sign blocks the command, and the house stays LikeNew.
			kept.Sign.RestrictDecay = true;
			Assert.Contains( "Decay is restricted for this house.", Shard.Type( "[forceidoc", "[target " + kept.Sign.Serial ) );
			Assert.Equal( DecayLevel.LikeNew, kept.DecayLevel );

			HouseSign loose = Added<HouseSign>( Shard.Type( "[add HouseSign" ) );
			// A sign with no house and a target that is not a sign each get their own message.
			Assert.Contains( "FATAL: No house attached to sign!", Shard.Type( "[forceidoc", "[target " + loose.Serial ) );
			Assert.Contains( "You must target the house sign", Shard.Type( "[forceidoc", "[target " + house.Serial ) );
		}

		[Fact]
		public void ServerListComesFromTheFile()
		{
			// Shard's static constructor wrote a serverlist.txt with a bad line and two entries:
			// the bad line is skipped, the first entry sets the port, and localhost is listed as
			// 127.0.0.1.
			Assert.Equal( 2600, Listener.Port );
			Assert.Contains( "[admin] server list: Test Shard 127.0.0.1:2600, Second 127.0.0.1:2601", Shard.Type( "[login admin" ) );
		}

		[Fact]
		public void WorldSaveComesBackAtRestart()
		{
			string dir = Directory.CreateTempSubdirectory( "shard-save" ).FullName;
			// The fresh folder has no serverlist.txt, so the default is created; the
			// HouseFoundation is added first, so its serial is the first "added " in the output.
			string first = Shard.Program( dir, "[add HouseFoundation", "[login bob", "[artychance", "[c @off", "[login admin", "[save" );
			Assert.Contains( "serverlist.txt not found, created default...", first );
			Assert.Contains( "[admin] server list: localhost 127.0.0.1:1337", first );
			string house = first.Split( "added " )[1].Split( ' ' )[0];

			string second = Shard.Program( dir, "[look", "[props " + house, "[login bob", "[c hi" );
			// After the restart the house is back in its place with a sign, and bob still has chat
			// off, so his line is not delivered.
			Assert.Contains( house + " \"HouseFoundation\" at (1000, 1000, 0)", second );
			Assert.Contains( "Sign = 0x", second );
			Assert.DoesNotContain( "[bob]: hi", second );
		}
	}
}
