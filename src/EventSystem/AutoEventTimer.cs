/*
 * Polls event start conditions once a minute by starting a repeating timer when the server
 * initializes.
 */
using System;

namespace Server.EventSystem
{
    public class AutoEventTimer : Timer
    {
        public static void Initialize()
        {
            new AutoEventTimer().Start();
        }

        /// <summary>
        /// The first tick comes one minute after Start and then repeats every minute.
        /// </summary>
        public AutoEventTimer()
            : base(TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1))
        {
            Priority = TimerPriority.OneMinute;
        }

        protected override void OnTick()
        {
            BaseEventController.CheckEventsStart();
        }
    }
}
