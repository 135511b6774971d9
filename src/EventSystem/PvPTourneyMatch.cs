/*
 * Runs one tournament match in an arena. Dualers are added with a team, and StartMatch registers a
 * PvPMatchRegion, moves each team to its start point and starts a one-second MatchTimer. Each tick
 * moves a status counter from warmup to fighting to sudden death. The region hands its skill,
 * spell, damage, heal, death and double-click hooks back to the match, which answers by status and
 * by each mobile's Team. A death that leaves one side with no living dualers calls StopMatch, and
 * the timer later frees the arena.
 */
using System;
using System.Collections.Generic;
using Server;
using Server.Mobiles;
using Server.Regions;
using Server.Items;
using Server.Spells;
using Server.Targeting;

namespace Server.EventSystem
{
	public class PvPMatch
	{
		/// <summary>
		/// Ticks every second from its start. Once the controller is gone, deleted or no longer at
		/// EventStatus 2, it resets the match to ready, drops the region and stops itself.
		/// </summary>
		public class MatchTimer : Timer
		{
			private PvPMatch owner;

			public MatchTimer( PvPMatch powner ) : base(TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(1))
			{
				Priority = TimerPriority.OneSecond;
				owner = powner;
			}

			protected override void OnTick()
			{
				if( owner == null || owner.Controller == null || owner.Controller.Deleted || owner.Controller.EventStatus != 2 )
				{
					Debugger.Write( "pvptourney", "Stopping MatchTimer as stone has been deleted or event status changed prematurely" );
					if( owner != null )
					{
						owner.status = 0;
						if( owner.m_Region != null )
							owner.m_Region.Unregister();
					}
					Stop();
					return;
				}

				owner.MatchTick();
			}
		}

		private DateTime startdate;
		private MatchTimer m_Timer;
		private TourneyArena m_Arena;
		private PvpTourneyEventController m_Controller;
		private PvPMatchRegion m_Region;

		public TourneyArena Arena{ get{ return m_Arena; } }
		public PvpTourneyEventController Controller{ get{ return m_Controller; } }

		/// <summary>
		/// Maps each dualer to whether they are still alive. DualerDied sets an entry to false
		/// instead of removing it, so StopMatch still sends dead dualers out and can credit them.
		/// </summary>
		public Dictionary<Mobile, bool> dualers = new Dictionary<Mobile, bool>();

		// The team each dead dualer fought for, since DualerDied resets Team to 0.
		private Dictionary<Mobile, int> deadteams = new Dictionary<Mobile, int>();

		private DateTime nextstatuschange;
		public bool IsAvailable{ get{ return status == 0; } }
		public int status = 0;
		/*	0 - ready
			1 - warmup
			2 - match
			3 - sudden death
			4 - teleport out (region still up)
			5 - cleanup
		*/
		public int matchnum = 0;//map label match number too

		//default Constructor
		public PvPMatch( TourneyArena parena, PvpTourneyEventController pcontroller )
		{
			m_Arena = parena;
			m_Controller = pcontroller;

			matchnum = pcontroller.GetNextMatchNum();
		}

		//For serialization
		public PvPMatch()
		{
		}

		/// <summary>
		/// Removes null or deleted mobiles. Keys are gathered first because a Dictionary cannot
		/// change while it is enumerated. Serialize calls this so the count it writes matches the
		/// entries that follow.
		/// </summary>
		private void ArrayDefrag()
		{
			Debugger.Write( "pvptourney", "{0} Match::ArrayDefrag()", this );

			List<Mobile> holder = new List<Mobile>();

			foreach( KeyValuePair<Mobile, bool> kvp in dualers )
			{
				if( kvp.Key == null || kvp.Key.Deleted )
					holder.Add( kvp.Key );
			}

			foreach( Mobile m in holder )
			{
				dualers.Remove( m );
			}

			holder.Clear();
		}

		/// <summary>
		/// Team is stored on the mobile itself, where StartMatch, the win check and the region's
		/// harm rules read it. Only teams 1 and 2 have start points. Adding a mobile again updates
		/// its team and marks it alive.
		/// </summary>
		public void AddDualer( Mobile dualer, int team )
		{
			dualer.Team = team;
			dualers[ dualer ] = true;
		}

		/// <summary>
		/// Team is saved before it is zeroed, so StopMatch can still tell which side the dualer
		/// fought for. The zero removes the dualer from the harm and help rules and from the alive
		/// count.
		/// </summary>
		public void DualerDied( Mobile m )
		{
			new BaseEventController.DeathTeleportTimer( Controller, m, Arena.OutLocation, Arena.Map, 1, true ).Start();

			deadteams[ m ] = m.Team;
			m.Team = 0;
			Broadcast( "{0} was killed", m.Name );

			dualers[ m ] = false;
		}

		/// <summary>
		/// Starts at DateTime.MinValue, so the first tick always runs the disconnect check.
		/// </summary>
		private DateTime NextDisconnectCheck;

		private void RegisterRegion()
		{
			if( Controller == null )
				return;

			Debugger.Write( "pvptourney", "Registering match {0} region", matchnum );
			m_Region = new PvPMatchRegion( this );
			m_Region.Register();
		}

		public void Broadcast( String format, params Object[] args )
		{
			if( Controller == null )
				return;

			Controller.EventBroadcast( String.Format( "Match {0}: {1}", matchnum, String.Format( format, args ) ), true );
		}

		/// <summary>
		/// The region is registered before the dualers are moved in. Status 1 with a four-second
		/// deadline is the warmup and matches the four-second pacify. A dualer whose team is
		/// neither 1 nor 2 is not moved. Any running timer is stopped before it is replaced.
		/// </summary>
		public void StartMatch()
		{
			if( Controller == null )
				return;

			RegisterRegion();

			Debugger.Write( "pvptourney", "{0} starting match...", m_Controller );
			Broadcast( "Started" );

			Arena.DivWall( 5 );

			nextstatuschange = DateTime.Now + TimeSpan.FromSeconds( 4 );
			status = 1;

			Mobile dualer;

			foreach( KeyValuePair<Mobile, bool> entry in dualers )
			{
				dualer = entry.Key;

				Debugger.Write( "pvptourney", "{0} Prepping {1} (team {2})", m_Controller, dualer, dualer.Team );

				dualer.Hidden = false;

				#region Targeting
				if ( dualer.Target != null)
					dualer.Target.Cancel( dualer, TargetCancelType.Canceled );

				#endregion

				if(dualer.Team == 1 )
				{
					dualer.MoveToWorld( Arena.Team1Start, Arena.Map );
				}
				else if(dualer.Team == 2 )
				{
					dualer.MoveToWorld( Arena.Team2Start, Arena.Map );
				}
				

				dualer.Pacify( dualer, DateTime.Now + TimeSpan.FromSeconds( 4 ) );
			}

			if( m_Timer != null && m_Timer.Running )
				m_Timer.Stop();

			m_Timer = new MatchTimer( this );
			m_Timer.Start();
		}

		/// <summary>
		/// A dualer who died is judged by their team in deadteams, others by their live Team. With
		/// winteam 1, a team-1 dualer killed earlier still wins. Winner names are joined by commas,
		/// and hasmorethanone turns on only at the second name, so winners A and B give "winners
		/// are A, B".
		/// </summary>
		public void StopMatch( int winteam )
		{
			if( Controller == null )
				return;

			Debugger.Write( "pvptourney", "{0} match ended...", m_Controller );

			//We will combine all names of winner(s) together for 1 row
			string line = "";
			bool hasmorethanone = false;

			Mobile dualer;
			bool winner;
			foreach( KeyValuePair<Mobile, bool> entry in dualers )
			{
				dualer = entry.Key;
				Debugger.Write( "pvptourney", "{0} Teleporting out {1}", m_Controller, dualer );

				int team;
				if( !deadteams.TryGetValue( dualer, out team ) )
					team = dualer.Team;
				winner = (team == winteam);
				if (winner)
				{
					if (line == "")
					{
						line += dualer.Name;
					}
					else
					{
						line = line + ", " + dualer.Name;
						hasmorethanone = true;
					}
				}

				// Every dualer is sent out, dead ones included; a dead dualer on the winning team
				// wins too.
				Controller.EndMatchTeleport( dualer, winner, Arena.OutLocation );
			}

			// Any other mobile still in the arena area is also sent out, never as a winner.
			if( m_Region != null )
			{
				foreach( Mobile mob in m_Region.GetMobiles() )
				{
					Controller.EndMatchTeleport( mob, false, Arena.OutLocation );
				}
			}

			Broadcast( "Match Ended, winner{0} {1}", hasmorethanone ? "s are" : " is", line );

			// Status 4 with a ten-second deadline lets MatchTick finish the cleanup.
			status = 4;

			nextstatuschange = DateTime.Now + TimeSpan.FromSeconds( 10 );

			if( m_Region != null )
				m_Region.Unregister();
		}

		/// <summary>
		/// Called each second by MatchTimer. Status 1 becomes 2 with a five-minute deadline. Then 2
		/// becomes 3, sudden death, which is never advanced here, so only StopMatch leaves it. From
		/// 4 the next step reaches 5, which at once resets to 0, empties dualers, stops the timer
		/// and frees the arena.
		/// </summary>
		public void MatchTick()
		{
			if( Controller == null )
				return;

			Debugger.Write( "pvptourney", "{0} MatchTick() {1}",m_Controller,  matchnum );
			#region DC Check
			if( NextDisconnectCheck < DateTime.Now )
			{
				Debugger.Write( "pvptourney", "Match {0} Checking if anyone DCed and kicking them out...", matchnum );
				List<Mobile> removelist = new List<Mobile>();

				PlayerMobile pm;
				foreach( KeyValuePair<Mobile, bool> entry in dualers )
				{
					if( entry.Key is PlayerMobile )
					{
						pm = entry.Key as PlayerMobile;
						if( pm.NetState == null )
						{
							Broadcast( "{0} DCed, killing...", pm.Name );
							removelist.Add( pm );
						}
					}
				}

				// Kills run after the loop because Kill can reach RegionOnBeforeDeath, which
				// writes to dualers.
				foreach( Mobile m in removelist )
					m.Kill();

				NextDisconnectCheck = DateTime.Now + TimeSpan.FromSeconds( 30 );
			}
			#endregion

			#region Time Controller
			if( nextstatuschange < DateTime.Now && status != 3 )
			{
				status++;
				Debugger.Write( "pvptourney", "{0} Status changing to {1}", m_Controller, status );
				switch( status )
				{
					case 2:
						nextstatuschange = DateTime.Now + TimeSpan.FromMinutes( 5 );
						break;
					case 3:
						Broadcast( "Sudden death activated" );
						break;
					case 5:
						status = 0;
						dualers.Clear();
						m_Timer.Stop();
						m_Arena.ClearMatch();
						break;
				}
			}
			#endregion
		}

		# region Region Stuff
		public bool RegionOnSkillUse( Mobile m, int Skill )
		{
			// Mobiles on Team 0, which includes every dualer already killed, are never limited by
			// these hooks.
			if( m.Team == 0 )
				return true;

			if( status == 1 )
				return false;

			return true;
		}

		public bool RegionOnBeginSpellCast( Mobile m, ISpell s )
		{
			if( m.Team == 0 )
				return true;

			if( status == 1 )
				return false;

			return true;
		}

		/// <summary>
		/// Returning false cancels the death. A team-0 mobile therefore cannot die here, and a
		/// dying dualer is instead marked dead and sent out through DualerDied.
		/// </summary>
		public bool RegionOnBeforeDeath( Mobile m )
		{
			if( m.Team == 0 )
				return false;

			m.IsFakeDead = true; // So we wont trigger the ressurect Gump
			DualerDied( m );
			//Begin Win Check

			Debugger.Write( "pvptourney", "{0} was killed in match {1} will now check if match should end or not...",m , matchnum );

			// The fallen dualer is already false and on Team 0, so only survivors count. In a 2v2
			// where one team-1 dualer falls, the count is T1 1 and T2 2 and play goes on. When the
			// last one falls, T1 is 0 and team 2 wins.
			int team1Alive = 0;
			int team2Alive = 0;
			Mobile dualer;
			foreach( KeyValuePair<Mobile, bool> entry in dualers )
			{
				dualer = entry.Key;
				if( dualers[dualer] ) // dualer was alive
				{
					if( dualer.Team == 1 )
					{
						team1Alive++;
					}
					else if( dualer.Team == 2 )
					{
						team2Alive++;
					}
				}
				Debugger.Write( "pvptourney", "Match {0} {1} match status: T1: {2} T2: {3}", matchnum, dualer, team1Alive, team2Alive );
			}

			if( team1Alive <= 0 )
			{
				StopMatch(2);
			}
			else if( team2Alive <= 0 )
			{
				StopMatch(1);
			}
			else
				Debugger.Write( "pvptourney", "Match {0} continues", matchnum );

			//End Win Check
			return false;
		}

		/// <summary>
		/// Dualers take no damage outside statuses 2 and 3. In sudden death a hit gains a random 0
		/// to Damage-1 extra, so a 10-point hit lands for 10 to 19.
		/// </summary>
		public bool RegionOnDamage( Mobile m, ref int Damage )
		{
			if( m.Team == 0 )
				return true;

			if( status != 2 && status != 3 )
				return false;

			if( status == 3 )
				Damage = Damage + Utility.Random( Damage );

			return true;
		}

		public bool RegionOnHeal( Mobile m, ref int Heal )
		{
			if( m.Team == 0 )
				return true;

			if( status == 3 ) // Sudden Death
				return false;

			return true;
		}

		public bool RegionOnDoubleClick( Mobile m, object o )
		{
			if( m.Team == 0 )
				return true;

			if( status == 1 )
				return false;

			if( o is BallOfSummoning || o is BraceletOfBinding || o is braceoftravel )
				return false;

			return true;
		}
		#endregion

		#region serialization
		/// <summary>
		/// The write order must match Deserialize. deadteams, the timer and the region are not
		/// saved.
		/// </summary>
		public void Serialize( GenericWriter writer )
		{
			writer.Write( (int)0 );

			ArrayDefrag();

			writer.WriteDeltaTime( startdate );
			writer.Write( (Item)m_Arena );
			writer.Write( (Item)m_Controller );
			writer.WriteDeltaTime( nextstatuschange );
			writer.Write( status );
			writer.Write( matchnum );
			writer.Write( dualers.Count );
			foreach( KeyValuePair<Mobile, bool> kvp in dualers )
			{
				writer.Write( kvp.Key );
				writer.Write( kvp.Value );
			}
		}

		public void Deserialize( GenericReader reader )
		{
			reader.ReadInt();

			startdate = reader.ReadDeltaTime();
			m_Arena = (TourneyArena)reader.ReadItem();
			m_Controller = (PvpTourneyEventController)reader.ReadItem();
			nextstatuschange = reader.ReadDeltaTime();
			status = reader.ReadInt();
			matchnum = reader.ReadInt();

			int count = reader.ReadInt();

			dualers = new Dictionary<Mobile, bool>();
			for(int i = 0; i < count; ++i)
			{
				Mobile m = reader.ReadMobile();
				bool result = reader.ReadBool();
				dualers[m] = result;
			}

			// The region is re-registered unless the match had reached status 4, where StopMatch
			// had already unregistered it.
			if( Controller != null )
			{
				m_Timer = new MatchTimer( this );
				m_Timer.Start();
				if( status != 4 )
				{
					RegisterRegion();
				}
			}
		}
		#endregion
	}

	public class PvPMatchRegion : BaseRegion
	{
		private PvPMatch match;

		public PvPMatchRegion( PvPMatch pmatch ) : base( null, pmatch.Arena.Map, 80, pmatch.Arena.Area )
		{
			match = pmatch;
		}

		public override bool AllowHousing( Mobile from, Point3D p )
		{
			return false;
		}

		#region PvP Stuff
		/// <summary>
		/// Harm is allowed only between two different nonzero teams, so attacks within a team or
		/// involving Team 0 are refused. Help needs the same nonzero team.
		/// </summary>
		public override bool AllowHarmful( Mobile from, Mobile target )
		{
			return ( from.Team != target.Team && from.Team != 0 && target.Team != 0 ); // = party support/friendly fire.
		}

		public override bool AllowBeneficial( Mobile from, Mobile target )
		{
			return ( from.Team == target.Team && from.Team != 0 ); // = party support/friendly fire.
		}
		#endregion

		#region Do Match Stuff
		public override bool OnSkillUse(Mobile m, int Skill)
		{
			return match.RegionOnSkillUse( m, Skill );
		}

		public override bool OnBeginSpellCast(Mobile m, ISpell s)
		{
			return match.RegionOnBeginSpellCast( m, s );
		}

		#endregion

		public override bool OnMount( Mobile m )
		{
			if( match.Controller == null )
				return true;
			return match.Controller.AllowMount;
		}

		public override bool OnResurrect( Mobile m )
		{
			return false;
		}

		public override bool OnBeforeDeath( Mobile m )
		{
			return match.RegionOnBeforeDeath( m );
		}

		public override bool OnDamage( Mobile m, ref int Damage )
		{
			return match.RegionOnDamage( m, ref Damage );
		}

		public override bool OnHeal( Mobile m, ref int Heal )
		{
			return match.RegionOnHeal( m, ref Heal );
		}

		public override bool OnDoubleClick( Mobile m, object o )
		{
			return match.RegionOnDoubleClick( m, o );
		}

		public override bool AllowTravel()
		{
			return false;
		}

		/// <summary>
		/// A logged-out dualer stays in the world, so the disconnect check can still find them.
		/// </summary>
		public override TimeSpan GetLogoutDelay(Mobile m)
		{
			return TimeSpan.FromDays(1.0);
		}
	}
}
