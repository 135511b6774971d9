/*
 * Confirms a peerless key's use and turns the player's reply into either a new boss session or a
 * late join to one already running. The constructor shows a join prompt, or a summon prompt that
 * lists nearby candidates. OnResponse rechecks the used key and the user, then hands off to
 * JoinParty or StartParty. Both methods read and change state held on the key objects, chiefly
 * oktosummon and active, and they read it when the reply arrives rather than relying on what was
 * true when the gump opened.
 */
using System;
using System.Collections.Generic;
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Gumps
{
	/// <summary>
	/// Opened by a master key. A new party is the key's user and the players standing around
	/// them: on OK the boss is spawned and they are all taken into the room. A joining player is
	/// added to the party already fighting, on the session's key.
	/// </summary>
	public class basepeerlesskeyGump : Gump
	{
		/// <summary>
		/// Radius in tiles around the user. GetPartyCandidates uses it both to fill the list and
		/// again on OK, so the players actually taken are the ones in range at reply time, which
		/// may differ from the names shown.
		/// </summary>
		public const int PartyRange = 5;

		private Mobile m_From;
		private basepeerlesskey m_Key;
		private bool m_Join;
		/// <summary>
		/// The key the player actually used. m_Key is the key whose session is started or joined.
		/// For a join the two can differ, and only m_UsedKey is spent.
		/// </summary>
		private basepeerlesskey m_UsedKey;

		public basepeerlesskeyGump( Mobile from, basepeerlesskey key, bool join, basepeerlesskey usedkey ) : base( 50, 50 )
		{
			m_From = from;
			m_Key = key;
			m_Join = join;
			m_UsedKey = usedkey;

			AddPage( 0 );
			AddBackground( 0, 0, 320, 300, 9270 );

			if ( join )
			{
				AddHtml( 20, 20, 280, 60, String.Format( "A party is already in battle with {0}. Do you wish to join them?", key.bossname ), false, false );
			}
			else
			{
				AddHtml( 20, 20, 280, 40, String.Format( "Summon {0}? You and these players near you will enter:", key.bossname ), false, false );

				List<Mobile> party = GetPartyCandidates( from, key );

				// Only the first 8 candidates are drawn, 20 pixels apart. The eighth sits at 65 +
				// 7 * 20 = 205, which is still above the buttons at 250. Any further candidates
				// are not shown but are still taken along on OK.
				for ( int i = 0; i < party.Count && i < 8; ++i )
					AddLabel( 30, 65 + i * 20, 1152, party[i].Name );
			}

			// Button ID 1 is the only reply OnResponse acts on. The Cancel button sends 0.
			AddButton( 20, 250, 4005, 4007, 1, GumpButtonType.Reply, 0 );
			AddLabel( 55, 250, 1152, "OK" );
			AddButton( 170, 250, 4017, 4019, 0, GumpButtonType.Reply, 0 );
			AddLabel( 205, 250, 1152, "Cancel" );
		}

		/// <summary>
		/// Living players within PartyRange of the user, on the same map, that are not in another
		/// peerless session.
		/// </summary>
		public static List<Mobile> GetPartyCandidates( Mobile from, basepeerlesskey key )
		{
			List<Mobile> list = new List<Mobile>();

			foreach ( Mobile m in from.GetMobilesInRange( PartyRange ) )
			{
				if ( m != from && m is PlayerMobile && m.Alive && m.Map == from.Map && !key.isdoingpeerless( m ) )
					list.Add( m );
			}

			return list;
		}

		/// <summary>
		/// The creature type named by the key's bosstype.
		/// </summary>
		public static Type FindBossType( string name )
		{
			if ( String.IsNullOrEmpty( name ) )
				return null;

			// Only this assembly's types are searched, and only by their short name, ignoring
			// case. The first concrete Mobile type that matches wins.
			foreach ( Type t in typeof( basepeerlesskeyGump ).Assembly.GetTypes() )
			{
				if ( !t.IsAbstract && typeof( Mobile ).IsAssignableFrom( t ) && t.Name.Equals( name, StringComparison.OrdinalIgnoreCase ) )
					return t;
			}

			return null;
		}

		public override void OnResponse( NetState sender, RelayInfo info )
		{
			Mobile from = m_From;

			if ( info.ButtonID != 1 || from == null || m_Key == null || m_UsedKey == null )
				return;

			// Rechecked at reply time because the key may have been deleted, spent or moved out of
			// the backpack while the gump stayed open.
			if ( m_UsedKey.Deleted || !m_UsedKey.oktosummon || !m_UsedKey.IsChildOf( from.Backpack ) )
			{
				from.SendMessage( "This key can no longer be used." );
				return;
			}

			if ( m_Key.isdoingpeerless( from ) )
			{
				from.SendMessage( "You are already doing a peerless boss!" );
				return;
			}

			if ( m_Join )
				JoinParty( from );
			else
				StartParty( from );
		}

		private void JoinParty( Mobile from )
		{
			if ( m_Key.Deleted || !m_Key.active || !m_Key.oktosummon )
			{
				from.SendMessage( "The battle with " + m_Key.bossname + " is over." );
				return;
			}

			m_UsedKey.oktosummon = false;
			m_Key.AddPartyMember( from, true, true );
			m_Key.SendPartyMessage( from.Name + " has joined the battle." );

			// The session key itself is never deleted here, since it holds the running fight. Only
			// a separate, non-reusable key is removed.
			if ( !m_UsedKey.isreusable && m_UsedKey != m_Key )
				m_UsedKey.Delete();
		}

		private void StartParty( Mobile from )
		{
			if ( m_Key.active )
			{
				from.SendMessage( "This key is already active." );
				return;
			}

			// Scans every item in the world. It refuses to start while another active key has the
			// same boss type and boss location as this one.
			foreach ( Item item in World.Items.Values )
			{
				basepeerlesskey other = item as basepeerlesskey;

				if ( other != null && other != m_Key && other.active && other.bosstype == m_Key.bosstype && other.bosslocation == m_Key.bosslocation )
				{
					from.SendMessage( "A Party is Already in Battle With " + m_Key.bossname + ". Please try again later" );
					return;
				}
			}

			Type type = FindBossType( m_Key.bosstype );
			Mobile boss = ( type == null ) ? null : Activator.CreateInstance( type ) as Mobile;

			if ( boss == null || m_Key.spawnmap == null )
			{
				from.SendMessage( m_Key.bossname + " cannot be summoned." );
				return;
			}

			// Taken before anything moves, so the party is the players standing around the user's
			// starting spot.
			List<Mobile> party = GetPartyCandidates( from, m_Key );

			m_Key.oktosummon = false;
			m_Key.originallocation = from.Location;
			m_Key.originalmap = from.Map;
			m_Key.lastuser = from;

			boss.MoveToWorld( m_Key.bosslocation, m_Key.spawnmap );
			m_Key.peerlessboss = boss;
			m_Key.SpawnPeerless( from );

			m_Key.Visible = false;
			m_Key.Movable = false;

			// The user is added with false as the first flag, while every other member gets true.
			m_Key.AddPartyMember( from, false, true );

			foreach ( Mobile m in party )
				m_Key.AddPartyMember( m, true, true );

			m_Key.SendPartyMessage( "The battle with " + m_Key.bossname + " has begun!" );
		}
	}
}
