// Stand-in for the host game server's timers: the host's loop calls Slice, which runs every
// timer whose time has come, on the one thread that also runs the typed commands.
using System;
using System.Collections.Generic;

namespace Server
{
	public enum TimerPriority { EveryTick, TenMS, TwentyFiveMS, FiftyMS, TwoFiftyMS, OneSecond, FiveSeconds, OneMinute }

	public delegate void TimerCallback();
	public delegate void TimerStateCallback( object state );

	public class Timer
	{
		private static readonly List<Timer> m_Running = new List<Timer>();
		private DateTime m_Next;
		private TimeSpan m_Delay, m_Interval;
		private int m_Count, m_Index;
		private TimerCallback m_Callback;
		private TimerStateCallback m_StateCallback;
		private object m_State;

		public TimerPriority Priority { get; set; }
		public bool Running { get { return m_Running.Contains( this ); } }

		public TimeSpan Delay { get { return m_Delay; } set { m_Delay = value; } }
		public TimeSpan Interval { get { return m_Interval; } set { m_Interval = value; } }
		public DateTime Next { get { return m_Next; } }

		public Timer( TimeSpan delay ) : this( delay, TimeSpan.Zero, 1 ) { }
		public Timer( TimeSpan delay, TimeSpan interval ) : this( delay, interval, 0 ) { }
		/// <summary>A timer that ticks count times (0: until stopped, every slice when the interval is zero).</summary>
		public Timer( TimeSpan delay, TimeSpan interval, int count ) { m_Delay = delay; m_Interval = interval; m_Count = count; }

		/// <summary>How often the host checks a timer with the given interval.</summary>
		public static TimerPriority ComputePriority( TimeSpan ts )
		{
			if ( ts >= TimeSpan.FromMinutes( 1.0 ) ) return TimerPriority.FiveSeconds;
			if ( ts >= TimeSpan.FromSeconds( 10.0 ) ) return TimerPriority.OneSecond;
			if ( ts >= TimeSpan.FromSeconds( 5.0 ) ) return TimerPriority.TwoFiftyMS;
			if ( ts >= TimeSpan.FromSeconds( 2.5 ) ) return TimerPriority.FiftyMS;
			if ( ts >= TimeSpan.FromSeconds( 1.0 ) ) return TimerPriority.TwentyFiveMS;
			if ( ts >= TimeSpan.FromSeconds( 0.5 ) ) return TimerPriority.TenMS;
			return TimerPriority.EveryTick;
		}

		public static Timer DelayCall( TimeSpan delay, TimerCallback callback )
		{
			Timer t = new Timer( delay ) { m_Callback = callback };
			t.Start();
			return t;
		}

		public static Timer DelayCall( TimeSpan delay, TimeSpan interval, TimerCallback callback )
		{
			Timer t = new Timer( delay, interval ) { m_Callback = callback };
			t.Start();
			return t;
		}

		public static Timer DelayCall( TimeSpan delay, TimerStateCallback callback, object state )
		{
			Timer t = new Timer( delay ) { m_StateCallback = callback, m_State = state };
			t.Start();
			return t;
		}

		public static Timer DelayCall( TimeSpan delay, TimeSpan interval, TimerStateCallback callback, object state )
		{
			Timer t = new Timer( delay, interval ) { m_StateCallback = callback, m_State = state };
			t.Start();
			return t;
		}

		public void Start()
		{
			if ( Running )
				return;
			m_Next = DateTime.UtcNow + m_Delay;
			m_Index = 0;
			m_Running.Add( this );
		}

		public void Stop() { m_Running.Remove( this ); }

		protected virtual void OnTick()
		{
			if ( m_Callback != null )
				m_Callback();
			else if ( m_StateCallback != null )
				m_StateCallback( m_State );
		}

		/// <summary>Runs every timer that is due; one that is not repeating stops first.</summary>
		public static void Slice()
		{
			DateTime now = DateTime.UtcNow;
			foreach ( Timer t in m_Running.ToArray() )
			{
				if ( t.m_Next > now || !t.Running )
					continue;
				if ( t.m_Count == 0 || ++t.m_Index < t.m_Count )
					t.m_Next = now + t.m_Interval;
				else
					t.Stop();
				try { t.OnTick(); }
				catch ( Exception e ) { Console.WriteLine( "Timer error: {0}", e ); }
			}
		}
	}
}
