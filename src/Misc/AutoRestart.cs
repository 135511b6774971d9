/*
 * Schedules, announces and carries out server restarts. A ten-second RestartFileTimer looks for a
 * restart.txt request and, once a restart is pending, calls Check. Check broadcasts countdown
 * warnings and hands off to CleanRestart when the time is up or no clients are connected.
 * CleanRestart starts a one-second CleanRestartCheckTimer, which waits for CanRestart and the
 * storage connection. It then disconnects players, runs a full save and calls RestartNow, which
 * launches a new process and kills the current one. The static fields hold the pending restart
 * state that all these steps share.
 */
using System;
using Server;
using Server.Accounting;
using Server.Network;
using Server.Items;
using Server.Commands;
using Server.DataStorage;
using Server.DonationSystem;
using System.IO.Compression;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;

namespace Server.Misc
{
    public class AutoRestart
    {
        public static void Initialize()
        {
            CommandSystem.Register("HardRestart", AccessLevel.Administrator, new CommandEventHandler(HardRestart_OnCommand));
            CommandSystem.Register("Restart", AccessLevel.Administrator, new CommandEventHandler(Restart_OnCommand), true);
            CommandSystem.Register("cancelrestart", AccessLevel.Seer, new CommandEventHandler(CancelRestart_OnCommand));

            // Each run begins with an empty restart log, because LogEntry only appends.
            File.Delete("output\\restart.log");
            new RestartFileTimer().Start();
        }

        /// <summary>
        /// Returns false and prints the reason while donations are still pending, so
        /// CleanRestartCheckTimer keeps polling until they are done.
        /// </summary>
        public static bool CanRestart()
        {
            bool canrestart = true;
            string result = "N/A";

            if (Server.DonationSystem.DonationHandler.PendingDonations)
            {
                canrestart = false;
                result = "donation data not in sync, allow a few minutes";
            }

            if (!canrestart)
            {
                Console.WriteLine("Server restarted stopped: {0}", result);
            }

            return canrestart;
        }

        protected static void LogEntry(string text)
        {
            // The second argument opens the file for appending, so each entry is added as one
            // timestamped line.
            using (StreamWriter writer = new StreamWriter("output\\restart.log", true))
            {
                writer.WriteLine("{0}: {1}", DateTime.Now, text);
            }
        }

        public static void RestartNow()
        {
            // While the storage connection is lost, nothing is logged, started or killed, and the
            // call simply returns.
            if (SqlStorageSystem.LostCon)
                return;

            LogEntry( "Restart invoked" );
            Process p = new Process();
            p.StartInfo.FileName = "startserver.exe";
            p.StartInfo.Arguments = Core.Arguments;
            try
            {
                // The new process receives the same arguments as the running core. It is started
                // before this process is killed, so the server comes back without outside help.
                p.Start();
            }
            catch
            {
                Console.WriteLine("Unable to find startserver.exe, will try starting core directly instead...");

                LogEntry("Failed to find startserver, restarting core directly...");
                System.Threading.Thread.Sleep(5000);
                // As a fallback, the core executable is started directly after a five-second
                // pause.
                Process.Start(Core.ExePath, Core.Arguments);
            }

            LogEntry( "Server process killed" );
            // The kill runs on both paths, once the replacement launch has been attempted.
            Core.Process.Kill();
        }

        public static void CleanRestart()
        {
            LogEntry( "Clean restart invoked" );
            // Check calls this every 10 seconds until the process ends; one polling timer is enough.
            if (m_CleanRestartTimer == null)
                (m_CleanRestartTimer = new CleanRestartCheckTimer()).Start();
        }

        public static void HardRestart_OnCommand(CommandEventArgs e)
        {
            AutoRestart.RestartNow();
        }

        public static void Restart_OnCommand(CommandEventArgs e)
        {
            AutoRestart.CleanRestart();
        }

        public static void CancelRestart_OnCommand(CommandEventArgs e)
        {
            if (m_Restarting)
            {
                // Clearing the flag stops Check from warning or triggering a restart. An already
                // started CleanRestartCheckTimer is not touched here.
                m_Restarting = false;
                m_RestartMsg = "";
                World.Broadcast(0x2B, false, "Notice: Server restart cancelled");
            }
        }

        protected static bool m_Restarting = false;
        /// <summary>
        /// This is the moment the pending restart should happen, set from restart.txt.
        /// </summary>
        protected static DateTime m_restartdate;
        /// <summary>
        /// Until the first warning this holds DateTime.MinValue, so the first Check after a restart
        /// is scheduled warns at once.
        /// </summary>
        protected static DateTime m_lastwarning;
        protected static string m_RestartMsg;
        protected static Timer m_CleanRestartTimer;

        // see if we encounter a restart.txt file
        public class RestartFileTimer : Timer
        {
            public RestartFileTimer()
                    : base( TimeSpan.FromSeconds( 10.0 ), 
                    TimeSpan.FromSeconds( 10.0 ) )
            {
            }

            protected override void OnTick()
            {
                // If the server is already restarting (internally), no need to perform the check on the file system
                if (AutoRestart.m_Restarting)
                {
                    AutoRestart.Check();
                    return;
                }

                // set limit at total 10000 actionobjects in the queue
                if (SqlStorageSystem.ActionObjectCount > 10000)
                    return;

                if (SqlStorageSystem.LostCon)
                    return;
               
                // A request is a text file. Its first line is a delay and its optional second line
                // is a reason added to the warnings.
                if (!File.Exists("restart.txt"))
                    return;

                StreamReader reader = new StreamReader("restart.txt");

                string time = reader.ReadLine();
                m_RestartMsg = reader.ReadLine();
                
                if (time == null)
                    time = "30";

                // A reason such as "maintenance" is shown as "for maintenance" at the end of each
                // warning.
                if (m_RestartMsg != null && m_RestartMsg != "")
                    m_RestartMsg = "for " + m_RestartMsg;

                reader.Close();

                int timeSeconds = Convert.ToInt32(time);
                // A negative delay becomes zero, so the next Check restarts at once.
                if (timeSeconds < 0)
                    timeSeconds = 0;

                m_Restarting = true;

                m_restartdate = DateTime.Now + TimeSpan.FromMinutes( timeSeconds );

                // The file is deleted once read, so the same request is not scheduled twice.
                File.Delete("restart.txt");

                LogEntry( "Restart file detected, server will restart automaticly" );

                Check();
            }
        }

        /// <summary>
        /// Longer remaining times give sparser warnings. For example, 20 minutes left falls in the
        /// 15–30 band, so warnings come every 10 minutes; under 1 minute they come every 30
        /// seconds.
        /// </summary>
        private static TimeSpan GetMsgFreq()
        {
            int minutes = GetMinutesTillRestart();

            if (minutes < 1)
                return TimeSpan.FromSeconds(30.0);
            else if (minutes < 5)
                return TimeSpan.FromMinutes(1);
            else if (minutes < 15)
                return TimeSpan.FromMinutes(5);
            else if (minutes < 30)
                return TimeSpan.FromMinutes(10);
            else if (minutes < 120)
                return TimeSpan.FromMinutes(30);
            else
                return TimeSpan.FromHours(1.0);
        }

        /// <summary>
        /// Whole minutes are rounded down, but any time still left counts as at least 1. For
        /// example, 150 seconds gives 2, 30 seconds gives 1, and a passed deadline gives 0. With no
        /// restart pending it returns 1.
        /// </summary>
        private static int GetMinutesTillRestart()
        {
            if (!m_Restarting)
                return 1;

            TimeSpan timespan = m_restartdate.Subtract(DateTime.Now);

            int secondsLeft = (int)timespan.TotalSeconds;
            if (secondsLeft <= 0)
                return 0;
            else if (secondsLeft < 60)
                return 1;
            else
                return (int)Math.Floor(secondsLeft / 60.0);
        }

        // Restart check, called every 10 seconds
        public static void Check()
        {
            if ( !m_Restarting )
                return;

            int timeTillRestart = GetMinutesTillRestart();

            // When no clients are connected, there is no one to warn, so the restart is not
            // delayed.
            if( timeTillRestart == 0 || NetState.Instances.Count == 0 )
            {
                AutoRestart.CleanRestart();
                return;
            }

            if (m_lastwarning + GetMsgFreq() < DateTime.Now)
            {
                AutoRestart.IssueWarning(null);
                m_lastwarning = DateTime.Now;
            }
        }

        public static void IssueWarning(Mobile to)
        {
            if (!m_Restarting)
                return;

            int timeTillRestart = GetMinutesTillRestart();

            // The placeholders are out of order: {0} is the minutes, {2} the plural "s" (left out
            // at 1 or less) and {1} the optional reason. A null reason prints as empty.
            string output = String.Format("Notice: The server is restarting in less than {0} minute{2} {1}", timeTillRestart, m_RestartMsg, timeTillRestart <= 1 ? "" : "s" );

            Console.WriteLine(output);

            // A null target means a broadcast to everyone; otherwise only that mobile is told.
            if (to == null)
                World.Broadcast(0x2B, false, output);
            else
                to.SendMessage(0x2B, output);
        }

        public class CleanRestartCheckTimer : Timer
        {
            /// <summary>
            /// Polls every second until CanRestart allows it and the storage connection is up;
            /// RestartNow ends the process, so the timer is never stopped.
            /// </summary>
            public CleanRestartCheckTimer()
                : base(TimeSpan.FromSeconds(1.0),
                TimeSpan.FromSeconds(1.0))
            {
            }

            protected override void OnTick()
            {
                // RestartNow does nothing while the connection is lost, so nobody is sent off yet.
                if (SqlStorageSystem.LostCon)
                    return;

                // While CanRestart refuses, the timer simply ticks again a second later.
                if (AutoRestart.CanRestart())
                {
                    World.Broadcast(0x22, true, "The server is going down now...");
                    Console.WriteLine("AutoRestart.CleanRestart() called... server going down now!");

                    List<NetState> states = NetState.Instances;

                    for (int i = 0; i < states.Count; ++i)
                    {
                        // Only disconnect players, we don't want players itemless for none logged out characters
                        if (states[i].Mobile != null)
                            states[i].Dispose();
                    }

                    // last full save before restart
                    SqlStorageSystem.DoFullSave( true );
                    
                    AutoRestart.RestartNow();
                }
            }
        }
    }
}
