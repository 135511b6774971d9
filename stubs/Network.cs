// Stand-in for the host game server's network side: a NetState is a logged-in console character
// (no sockets), packets print what a client would show, and EventSink carries the login's server
// list request, the login, the logout and speech to the scripts.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Server.Accounting;
using Server.Gumps;

namespace Server.Network
{
	public enum MessageType { Regular = 0, System = 1, Emote = 2, Label = 6, Focus = 7, Whisper = 8, Yell = 9, Spell = 10, Guild = 13, Alliance = 14, Command = 15, Encoded = 0xC0 }

	public class NetState
	{
		public static readonly List<NetState> Instances = new List<NetState>();

		public Mobile Mobile { get; private set; }
		public IAccount Account { get { return Mobile.Account; } }
		/// <summary>
		/// Always null in this stub, since no connection exists; the host's NetState returns the
		/// client's socket here.
		/// </summary>
		public Socket Socket { get { return null; } }
		public readonly List<Gump> Gumps = new List<Gump>();

		public NetState( Mobile m )
		{
			Mobile = m;
			m.NetState = this;
			Instances.Add( this );
		}

		/// <summary>
		/// Here disposing only removes the state from Instances, prints a notice and unlinks the
		/// mobile, whereas the host's Dispose also closes the client's connection.
		/// </summary>
		public void Dispose()
		{
			if ( !Instances.Remove( this ) )
				return;
			Mobile.Send( "disconnected" );
			Mobile.NetState = null;
		}
	}

	public static class Listener { public static int Port = 2593; }

	public static class PacketHandlers { public static bool SingleClickProps; }

	/// <summary>
	/// Carries no bytes in this stub, whereas the host's packets are built into a byte stream that
	/// is sent to the client.
	/// </summary>
	public class Packet { }

	public class LaunchBrowser : Packet
	{
		private string m_Url;
		public LaunchBrowser( string url ) { m_Url = url; }
		public override string ToString() { return "opens browser at " + m_Url; }
	}
}

namespace Server
{
	public delegate void ServerListEventHandler( ServerListEventArgs e );

	public class ServerInfo
	{
		public string Name;
		public IPEndPoint Address;
	}

	public class ServerListEventArgs : EventArgs
	{
		public Network.NetState State { get; private set; }
		public IAccount Account { get; private set; }
		public bool Rejected { get; set; }
		public readonly List<ServerInfo> Servers = new List<ServerInfo>();

		public ServerListEventArgs( Network.NetState state, IAccount account ) { State = state; Account = account; }

		public void AddServer( string name, IPEndPoint address ) { Servers.Add( new ServerInfo { Name = name, Address = address } ); }
	}

	public delegate void LoginEventHandler( LoginEventArgs e );
	public delegate void LogoutEventHandler( LogoutEventArgs e );
	public delegate void SpeechEventHandler( SpeechEventArgs e );
	public delegate void CreatureDeathEventHandler( CreatureDeathEventArgs e );

	/// <summary>A creature's death, after its corpse is made: the killer is its last player damager.</summary>
	public class CreatureDeathEventArgs : EventArgs
	{
		public Mobile Creature { get; private set; }
		public Mobile Killer { get; private set; }
		public Items.Container Corpse { get; private set; }
		public CreatureDeathEventArgs( Mobile creature, Mobile killer, Items.Container corpse ) { Creature = creature; Killer = killer; Corpse = corpse; }
	}

	public class LoginEventArgs : EventArgs
	{
		public Mobile Mobile { get; private set; }
		public IAccount Account { get { return Mobile.Account; } }
		public LoginEventArgs( Mobile m ) { Mobile = m; }
	}

	public class LogoutEventArgs : EventArgs
	{
		public Mobile Mobile { get; private set; }
		public LogoutEventArgs( Mobile m ) { Mobile = m; }
	}

	public class SpeechEventArgs : EventArgs
	{
		public Mobile Mobile { get; private set; }
		public IAccount Account { get { return Mobile.Account; } }
		public string Speech { get; private set; }
		public SpeechEventArgs( Mobile m, string speech ) { Mobile = m; Speech = speech; }
	}

	public static class EventSink
	{
		public static event ServerListEventHandler ServerList;
		public static event LoginEventHandler Login;
		public static event LogoutEventHandler Logout;
		public static event SpeechEventHandler Speech;
		public static event CreatureDeathEventHandler CreatureDeath;

		public static void InvokeServerList( ServerListEventArgs e ) { if ( ServerList != null ) ServerList( e ); }
		public static void InvokeLogin( LoginEventArgs e ) { if ( Login != null ) Login( e ); }
		public static void InvokeLogout( LogoutEventArgs e ) { if ( Logout != null ) Logout( e ); }
		public static void InvokeSpeech( SpeechEventArgs e ) { if ( Speech != null ) Speech( e ); }
		public static void InvokeCreatureDeath( CreatureDeathEventArgs e ) { if ( CreatureDeath != null ) CreatureDeath( e ); }
	}
}
