/*
 * Checks the donation shop gump and the background poll that turns paid rows of the donate table
 * into donation points. Sql and Status each open a connection with the shard's own connection
 * string, so the rows written here are the ones the poll reads, and the statuses it writes can be
 * read back. OpenShop has an admin place a DonationStone where the player stands and then uses it
 * as that player. Buy chains the shop's button replies onto that.
 */
using MySqlConnector;
using Server;
using Server.Accounting;
using Server.DataStorage;
using Server.DonationSystem;
using Server.Items;
using Server.Mobiles;
using Server.Misc;
using Xunit;

namespace Scripts.Tests
{
	public class DonationTests
	{
		private static void Sql( string sql, params object[] values )
		{
			using ( MySqlConnection c = new MySqlConnection( SqlStorageSystem.ConnectionString ) )
			{
				c.Open();
				MySqlCommand cmd = new MySqlCommand( sql, c );
				for ( int i = 0; i < values.Length; i++ )
					cmd.Parameters.AddWithValue( "@p" + i, values[i] );
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Returns "processed status" for one account. An empty status leaves a trailing space, as
		/// in "0 ", and an account with no row gives null.
		/// </summary>
		private static string Status( string account )
		{
			using ( MySqlConnection c = new MySqlConnection( SqlStorageSystem.ConnectionString ) )
			{
				c.Open();
				MySqlCommand cmd = new MySqlCommand( "SELECT CONCAT(d_processed, ' ', d_status) FROM donate WHERE d_uoaccount=@p0", c );
				cmd.Parameters.AddWithValue( "@p0", account );
				return (string)cmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// The stone is added while admin is the current character, at the shopper's X and Y.
		/// Logging back in as the shopper makes it current again before the use.
		/// </summary>
		private static string OpenShop( string name )
		{
			Shard.Type( "[login " + name );
			string added = Shard.Type( "[login admin", "[go " + Host.Current.X + " " + Host.Current.Y, "[add DonationStone" );
			string stone = added.Split( "added " )[1].Split( ' ' )[0];
			return Shard.Type( "[login " + name, "[use " + stone );
		}

		[Fact]
		public void ShopSellsOnlyWithEnoughPoints()
		{
			string start = OpenShop( "shopper" );
			// The stone's first page states the rate of 100 points per dollar. Reply 1 is the
			// button that opens the donation page in a browser for this account.
			Assert.Contains( "Note: $1 = 100 points", start );
			Assert.Contains( "[shopper] opens browser at http://donate.dorrivia.com/index.php?uoaccount=shopper", Shard.Type( "[reply 1" ) );

			string pages = OpenShop( "shopper" ) + Shard.Type( "[reply 2" );
			// Reply 2 opens the reward list, where button 143 exists and 144 does not.
			Assert.Contains( "button 143", pages );
			Assert.DoesNotContain( "button 144", pages );
			// Carriage returns are stripped so the line break inside the entry compares the same
			// on any platform.
			Assert.Contains( "Skill Gain Deed - 20pts\n    Cost: 250 Points", pages.Replace( "\r", "" ) );

			Mobile shopper = Host.Current;
			Assert.Contains( "Sorry, you do not have enough points for this item", Buy( 100, "" ) );
			Assert.Empty( shopper.Backpack.Items );

			Account account = (Account)shopper.Account;
			account.DonationPoints = 1300;
			// Switch 0 in the confirm reply declines, so even with 1300 points nothing is given.
			Buy( 100, " 0" );
			Assert.Empty( shopper.Backpack.Items );

			// The 20-point deed costs 250, leaving 1050. Button 114's ethereal beetle then takes
			// 1000, leaving the 50 that is asserted.
			Assert.Contains( "You are given: Skill Gain Deed - 20pts", Buy( 100, "" ) );
			Assert.Equal( 20, Assert.IsType<skilldeed>( Assert.Single( shopper.Backpack.Items ) ).SkillBonus );
			Buy( 114, "" );
			Assert.True( Assert.IsType<EtherealBeetle>( shopper.Backpack.Items[1] ).IsDonationItem );
			Assert.Equal( 50, account.DonationPoints );
		}

		/// <summary>Picks reward BUTTON in the shop and confirms with SWITCHES (none: the preset yes).</summary>
		private static string Buy( int button, string switches )
		{
			// Every purchase reopens the shop: reply 2 opens the reward list, the button picks the
			// reward, and the final reply confirms with any switches appended.
			return OpenShop( "shopper" ) + Shard.Type( "[reply 2", "[reply " + button, "[reply 2" + switches );
		}

		[Fact]
		public void PaidRowsAreCreditedThenMarked()
		{
			Shard.Type( "[login donor" );
			Sql( "DELETE FROM donate" );
			// donor paid 5 dollars, worth 5 × 100 = 500 points. nosuchaccount has no shard
			// account, and the unpaid row has d_canbeprocessed 0.
			Sql( "INSERT INTO donate (d_uoaccount, d_amount, d_canbeprocessed) VALUES (@p0, 5, 1), (@p1, 2, 1), (@p2, 9, 0)", "donor", "nosuchaccount", "unpaid" );

			// Earlier tests' waits left the poll at any point of its ten seconds: wait for it in short steps,
			// so the next poll is ten seconds after the credit.
			string output = "";
			// At most 105 steps of 0.1 seconds, 10.5 seconds in all, which covers one full poll
			// period.
			for ( int i = 0; i < 105 && !output.Contains( "donation points" ); ++i )
				output += Shard.Type( "[wait 0.1" );
			Assert.Contains( "[donor] As a thank you for your recent monetary donation to help support the server, you have been rewarded 500 donation points", output );
			Assert.Equal( 500, ( (Account)Accounts.GetAccount( "donor" ) ).DonationPoints );
			// After the credit, the row still reads unprocessed. While it waits to be marked,
			// PendingDonations stays set and AutoRestart refuses to restart.
			Assert.True( DonationHandler.PendingDonations );
			Assert.False( AutoRestart.CanRestart() );
			Assert.Equal( "0 ", Status( "donor" ) );

			// The next poll marks the credited row Processed and the accountless row Processed
			// Err. It leaves the unpaid row untouched and allows restarts again, and donor is not
			// credited a second time.
			Shard.Type( "[wait 10.5" );
			Assert.Equal( "1 Processed", Status( "donor" ) );
			Assert.Equal( "1 Processed Err", Status( "nosuchaccount" ) );
			Assert.Equal( "0 ", Status( "unpaid" ) );
			Assert.True( AutoRestart.CanRestart() );
			Assert.Equal( 500, ( (Account)Accounts.GetAccount( "donor" ) ).DonationPoints );
		}
	}
}
