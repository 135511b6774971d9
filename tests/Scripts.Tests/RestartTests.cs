/*
 * Runs the built program as a separate process in a fresh temporary folder per test, types console
 * lines into it and counts its starts by the "[admin] logged in" lines it prints. A restart.txt in
 * that folder starts a countdown that can be cancelled or can reach zero, and the restart commands
 * and an unreachable database are checked against saving and starting again.
 */
using Xunit;

namespace Scripts.Tests
{
	public class RestartTests
	{
		private static readonly string Log = "output\\restart.log";

		private static string NewDir() { return Directory.CreateTempSubdirectory( "shard-restart" ).FullName; }

		/// <summary>
		/// Splitting on the marker yields one piece more than it occurs, so two logins give three
		/// pieces and a count of 2.
		/// </summary>
		private static int Starts( string output ) { return output.Split( "[admin] logged in" ).Length - 1; }

		[Fact]
		public void RestartFileCountsDownAndCancels()
		{
			string dir = NewDir();
			// The first line is the countdown in minutes and the second the reason shown in the
			// notice.
			File.WriteAllText( Path.Combine( dir, "restart.txt" ), "1\nmaintenance\n" );
			string output = Shard.Program( dir, "[wait 10.5", "[cancelrestart", "[wait 10.5" );
			Assert.Contains( "[admin] Notice: The server is restarting in less than 1 minute for maintenance", output );
			Assert.Contains( "[admin] Notice: Server restart cancelled", output );
			Assert.False( File.Exists( Path.Combine( dir, "restart.txt" ) ) );
			Assert.Equal( 1, Starts( output ) );
			Assert.Contains( "Restart file detected", File.ReadAllText( Path.Combine( dir, Log ) ) );
		}

		[Fact]
		public void RestartFileAtZeroSavesAndStartsAgain()
		{
			string dir = NewDir();
			File.WriteAllText( Path.Combine( dir, "restart.txt" ), "0\n" );
			string log = "";
			Task<string> run = Task.Run( () => Shard.Program( dir, "[add HouseFoundation", "[wait 12" ) );
			while ( !run.IsCompleted )
			{
				// The log is read repeatedly while the program runs; an IOException from a busy or
				// absent file is ignored.
				try { log = File.ReadAllText( Path.Combine( dir, Log ) ); } catch ( IOException ) { }
				Thread.Sleep( 50 );
			}
			string output = run.Result;
			Assert.Contains( "[admin] The server is going down now...", output );
			Assert.Contains( "[admin] disconnected", output );
			Assert.Contains( "World: loaded 3 items, 1 mobiles", output );
			Assert.Equal( 2, Starts( output ) );
			Assert.Contains( "Clean restart invoked", log );
			Assert.Contains( "Restart invoked", log );
		}

		[Fact]
		public void RestartCommands()
		{
			string hard = Shard.Program( NewDir(), "[HardRestart", "[wait 7" );
			Assert.Equal( 2, Starts( hard ) );
			Assert.DoesNotContain( "World: saved", hard );

			string clean = Shard.Program( NewDir(), "[Restart", "[wait 8" );
			Assert.Contains( "The server is going down now...", clean );
			Assert.Contains( "World: saved", clean );
			Assert.Equal( 2, Starts( clean ) );
		}

		[Fact]
		public void NoDatabaseHoldsTheRestartBack()
		{
			// Port 1 with a two-second timeout makes the connection fail fast; one start means
			// neither restart went through, though other commands still run.
			string output = Shard.ProgramOn( "Server=127.0.0.1;Port=1;Database=shard;User ID=shard;Password=shard;Connection Timeout=2", NewDir(), "[HardRestart", "[wait 6", "[artychance", "[Restart", "[wait 2.5" );
			Assert.Contains( "SQL: cannot reach the database", output );
			Assert.DoesNotContain( "World: saved", output );
			Assert.Contains( "You have enabled displaying artifact chance", output );
			Assert.Equal( 1, Starts( output ) );
		}
	}
}
