using System.Diagnostics;
using Server;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Scripts.Tests
{
	/// <summary>Starts the host once, in a folder of its own, and runs typed lines there.</summary>
	public static class Shard
	{
		public static readonly string Dir = Path.Combine( Path.GetTempPath(), "shard-tests-" + Environment.ProcessId );

		static Shard()
		{
			Directory.CreateDirectory( Dir );
			Directory.SetCurrentDirectory( Dir );
			File.WriteAllText( "localconfig\\serverlist.txt", "bad line\n127.0.0.1:2600:Test Shard\nlocalhost:2601:Second\n" );
			Run( () => Host.Start() );
		}

		public static string Run( Action action )
		{
			TextWriter old = Console.Out;
			StringWriter sw = new StringWriter();
			Console.SetOut( sw );
			try { action(); }
			finally { Console.SetOut( old ); }
			return sw.ToString();
		}

		/// <summary>Types the lines at the console.</summary>
		public static string Type( params string[] lines )
		{
			return Run( () => { foreach ( string l in lines ) Host.Execute( l ); } );
		}

		/// <summary>Runs the built program in DIR with the typed lines; returns what it printed.</summary>
		public static string Program( string dir, params string[] lines ) { return ProgramOn( null, dir, lines ); }

		/// <summary>The same, on the database DATABASE (a connection string) when given.</summary>
		public static string ProgramOn( string database, string dir, params string[] lines )
		{
			ProcessStartInfo psi = new ProcessStartInfo( Path.Combine( AppContext.BaseDirectory, "Scripts" ) )
			{
				WorkingDirectory = dir, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
			};
			if ( database != null )
				psi.Environment["SHARD_DB"] = database;
			using ( Process p = Process.Start( psi ) )
			{
				Task<string> err = p.StandardError.ReadToEndAsync();
				foreach ( string l in lines )
					p.StandardInput.WriteLine( l );
				p.StandardInput.Close();
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output + err.Result;
			}
		}
	}
}
