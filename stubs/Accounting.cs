// Stand-in for the host game server's accounts: made at a first [login, saved with the world.
using System;
using System.Collections.Generic;

namespace Server.Accounting
{
	public interface IAccount
	{
		string Username { get; }
	}

	public class Account : IAccount
	{
		public string Username { get; private set; }
		/// <summary>The shard's donation points.</summary>
		public int DonationPoints { get; set; }
		public readonly List<Mobile> Mobiles = new List<Mobile>();

		public Account( string username )
		{
			Username = username;
			Accounts.All[username] = this;
		}

		public Account( GenericReader reader ) : this( reader.ReadString() )
		{
			DonationPoints = reader.ReadInt();
		}

		public void Serialize( GenericWriter writer )
		{
			writer.Write( Username );
			writer.Write( DonationPoints );
		}

		public void AddMobile( Mobile m )
		{
			m.Account = this;
			if ( !Mobiles.Contains( m ) )
				Mobiles.Add( m );
		}

		/// <summary>Tells every character of the account that is logged in.</summary>
		public void SendMessage( int hue, string format, params object[] args )
		{
			foreach ( Mobile m in Mobiles )
				m.SendMessage( hue, format, args );
		}
	}

	public static class Accounts
	{
		public static readonly Dictionary<string, Account> All = new Dictionary<string, Account>( StringComparer.OrdinalIgnoreCase );

		public static IAccount GetAccount( string username )
		{
			Account a;
			All.TryGetValue( username, out a );
			return a;
		}
	}
}
