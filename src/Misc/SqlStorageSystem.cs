using System;
using System.Data;
using MySqlConnector;
using Server;

namespace Server.DataStorage
{
	/// <summary>
	/// The shard's SQL storage on MariaDB. Where it connects is the SHARD_DB connection string,
	/// which defaults to a database on this machine.
	/// </summary>
	public class SqlStorageSystem
	{
		public static string ConnectionString = Environment.GetEnvironmentVariable( "SHARD_DB" ) ?? "Server=127.0.0.1;Port=3306;Database=shard;User ID=shard;Password=shard;Connection Timeout=3";

		private static SqlConnector m_Connector = new SqlConnector();

		public static SqlConnector Connector{ get{ return m_Connector; } }

		/// <summary>
		/// True while the database cannot be reached; false again once it answers.
		/// </summary>
		public static bool LostCon = false;

		/// <summary>
		/// Changes waiting for a save: the items marked by Item.Modify since the last full save.
		/// </summary>
		public static int ActionObjectCount{ get{ return World.Modified.Count; } }

		public static void Initialize()
		{
			Connector.Query( "SELECT 1" );

			// While the connection is lost, ask again now and then.
			Timer.DelayCall( TimeSpan.FromSeconds( 10.0 ), TimeSpan.FromSeconds( 10.0 ), delegate
			{
				if ( LostCon )
					Connector.Query( "SELECT 1" );
			} );
		}

		/// <summary>
		/// Saves the whole world, which leaves no change waiting.
		/// </summary>
		public static void DoFullSave( bool restart )
		{
			World.Save();
		}
	}

	public class SqlConnector
	{
		private IDataReader m_Reader;

		/// <summary>
		/// The rows of the last statement that ran.
		/// </summary>
		public IDataReader Reader{ get{ return m_Reader; } }

		public bool Query( string sql )
		{
			m_Reader = null;

			using ( MySqlConnection connection = new MySqlConnection( SqlStorageSystem.ConnectionString ) )
			{
				try
				{
					connection.Open();
					SqlStorageSystem.LostCon = false;
				}
				catch ( Exception e )
				{
					if ( !SqlStorageSystem.LostCon )
						Console.WriteLine( "SQL: cannot reach the database: {0}", e.Message );
					SqlStorageSystem.LostCon = true;
					return false;
				}

				try
				{
					using ( MySqlCommand command = new MySqlCommand( sql, connection ) )
					{
						DataTable table = new DataTable();
						table.Load( command.ExecuteReader() );
						m_Reader = table.CreateDataReader();
					}
					return true;
				}
				catch ( Exception e )
				{
					Console.WriteLine( "SQL: query failed: {0}", e.Message );
					return false;
				}
			}
		}
	}
}
