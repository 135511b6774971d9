// Stand-in for the host game server's timers: the host's loop calls Slice, which runs every
// timer whose time has come, on the one thread that also runs the typed commands.
using System;
using System.Collections.Generic;

namespace Server
{
	public enum TimerPriority { EveryTick, TenMS, TwentyFiveMS, FiftyMS, TwoFiftyMS, OneSecond, FiveSeconds, OneMinute }

	public class Timer
	{
		private static readonly List<Timer> m_Running = new List<Timer>();
		private DateTime m_Next;
		private TimeSpan m_Delay, m_Interval;
		private Action m_Callback;

		public TimerPriority Priority { get; set; }
		public bool Running { get { return m_Running.Contains( this ); } }

		public Timer( TimeSpan delay ) : this( delay, TimeSpan.Zero ) { }
		public Timer( TimeSpan delay, TimeSpan interval ) { m_Delay = delay; m_Interval = interval; }

		public static Timer DelayCall( TimeSpan delay, Action callback ) { return DelayCall( delay, TimeSpan.Zero, callback ); }

		public static Timer DelayCall( TimeSpan delay, TimeSpan interval, Action callback )
		{
			Timer t = new Timer( delay, interval ) { m_Callback = callback };
			t.Start();
			return t;
		}

		public void Start()
		{
			if ( Running )
				return;
			m_Next = DateTime.UtcNow + m_Delay;
			m_Running.Add( this );
		}

		public void Stop() { m_Running.Remove( this ); }

		protected virtual void OnTick()
		{
			if ( m_Callback != null )
				m_Callback();
		}

		/// <summary>Runs every timer that is due; one that is not repeating stops first.</summary>
		public static void Slice()
		{
			DateTime now = DateTime.UtcNow;
			foreach ( Timer t in m_Running.ToArray() )
			{
				if ( t.m_Next > now || !t.Running )
					continue;
				if ( t.m_Interval > TimeSpan.Zero )
					t.m_Next = now + t.m_Interval;
				else
					t.Stop();
				try { t.OnTick(); }
				catch ( Exception e ) { Console.WriteLine( "Timer error: {0}", e ); }
			}
		}
	}
}
