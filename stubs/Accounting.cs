// Stand-in for the host game server's accounts: made at a first [login, saved with the world.
using System;
using System.Collections.Generic;

namespace Server.Accounting
{
	public interface IAccount
	{
		string Username { get; }
		int Id { get; }
	}

	public class Account : IAccount
	{
		private static int m_NextId = 1;

		public string Username { get; private set; }
		public int Id { get; private set; }
		/// <summary>The shard's donation points.</summary>
		public int DonationPoints { get; set; }
		public bool Banned { get; set; }
		public string BannedBy { get; private set; }
		public DateTime BanTime { get; private set; }
		public TimeSpan BanDuration { get; private set; }
		public readonly List<Mobile> Mobiles = new List<Mobile>();

		public Account( string username ) : this( username, m_NextId ) { }

		private Account( string username, int id )
		{
			Username = username;
			Id = id;
			m_NextId = Math.Max( m_NextId, id + 1 );
			Accounts.All[username] = this;
		}

		public Account( GenericReader reader ) : this( reader.ReadString(), reader.ReadInt() )
		{
			DonationPoints = reader.ReadInt();
			Banned = reader.ReadBool();
			BannedBy = reader.ReadString();
			BanTime = reader.ReadDateTime();
			BanDuration = reader.ReadTimeSpan();
		}

		public void Serialize( GenericWriter writer )
		{
			writer.Write( Username );
			writer.Write( Id );
			writer.Write( DonationPoints );
			writer.Write( Banned );
			writer.Write( BannedBy );
			writer.Write( BanTime );
			writer.Write( BanDuration );
		}

		/// <summary>Records who banned the account, when, and for how long.</summary>
		public void SetBanTags( Mobile from, DateTime banTime, TimeSpan banDuration )
		{
			BannedBy = from == null ? null : from.Name;
			BanTime = banTime;
			BanDuration = banDuration;
		}

		/// <summary>Whether the ban still holds; a ban whose tagged duration has passed is lifted.</summary>
		public bool CheckBanned()
		{
			if ( Banned && BanDuration != TimeSpan.Zero && BanDuration != TimeSpan.MaxValue && DateTime.Now >= BanTime + BanDuration )
				Banned = false;
			return Banned;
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
