/*
 * Runs a capture-the-flag event for two to four teams, storing each team's start point, name and
 * score and reacting to calls from the flag items and their bases. CtfFlagBase calls OnCaptureFlag
 * when a carrier steps on it. CtfFlag calls OnTakeFlag, and through ReturnToBase it calls
 * OnReturnFlag. All three share flagtakenteam, which CanTakeFlag reads to decide whether another
 * flag may leave its base. Region hooks stop flag holders from casting, using skills or
 * double-clicking most things, and turn deaths of team members into a broadcast and a delayed
 * teleport to their team start. Scores reset when the event stops, and settings persist through a
 * versioned Serialize/Deserialize pair.
 */
#region References
using System;

using Server.ContextMenus;

using Server.Items;
using Server.Mobiles;
using Server.Targeting;
#endregion

namespace Server.EventSystem
{
    public class CtfEventController : BaseEventController
    {
        public override int m_MinTeams => 2;
        public override int m_MaxTeams => 4;

        // team1 etc
        private Point3D[] m_TeamxStart = new Point3D[4];
        /// <summary>
        /// Scores indexed by team number minus one; all four slots exist even when fewer teams
        /// play, and the stats loop in OnCaptureFlag only reads up to TeamsAmt.
        /// </summary>
        private int[] m_TeamxPoints = new int[4];
        /// <summary>
        /// Team names, also indexed by team number minus one; the constructor fills all four, and
        /// GetTeamName reads them.
        /// </summary>
        private string[] m_TeamxName = new string[4];

        [CommandProperty(AccessLevel.GameMaster)]
        public Point3D Team1Start
        {
            get => m_TeamxStart[0];
            set
            {
                m_TeamxStart[0] = value;
                Modify();
            }
        }

        [CommandProperty(AccessLevel.GameMaster)]
        public Point3D Team2Start
        {
            get => m_TeamxStart[1];
            set
            {
                m_TeamxStart[1] = value;
                Modify();
            }
        }

        [CommandProperty(AccessLevel.GameMaster)]
        public Point3D Team3Start
        {
            get => m_TeamxStart[2];
            set
            {
                m_TeamxStart[2] = value;
                Modify();
            }
        }

        [CommandProperty(AccessLevel.GameMaster)]
        public Point3D Team4Start
        {
            get => m_TeamxStart[3];
            set
            {
                m_TeamxStart[3] = value;
                Modify();
            }
        }

        private int m_maxpoints;
        [CommandProperty(AccessLevel.GameMaster)]
        public int MaxPoints
        {
            get => m_maxpoints;
            set
            {
                m_maxpoints = value;
                Modify();
            }
        }

        [CommandProperty(AccessLevel.GameMaster)]
        public string Team1Name
        {
            get => m_TeamxName[0];
            set
            {
                m_TeamxName[0] = value;
                Modify();
            }
        }

        [CommandProperty(AccessLevel.GameMaster)]
        public string Team2Name
        {
            get => m_TeamxName[1];
            set
            {
                m_TeamxName[1] = value;
                Modify();
            }
        }

        [CommandProperty(AccessLevel.GameMaster)]
        public string Team3Name
        {
            get => m_TeamxName[2];
            set
            {
                m_TeamxName[2] = value;
                Modify();
            }
        }

        [CommandProperty(AccessLevel.GameMaster)]
        public string Team4Name
        {
            get => m_TeamxName[3];
            set
            {
                m_TeamxName[3] = value;
                Modify();
            }
        }

        private string m_stealmessage = "Took the flag";
        [CommandProperty(AccessLevel.GameMaster)]
        public string MessageSteal
        {
            get => m_stealmessage;
            set
            {
                m_stealmessage = value;
                Modify();
            }
        }

        private string m_returnmessage = "Returned the flag";
        [CommandProperty(AccessLevel.GameMaster)]
        public string MessageReturn
        {
            get => m_returnmessage;
            set
            {
                m_returnmessage = value;
                Modify();
            }
        }

        /// <summary>
        /// When true, CanTakeFlag lets only one team have a flag off its base at a time.
        /// </summary>
        private bool m_FlagMustBeHome;

        [CommandProperty(AccessLevel.GameMaster)]
        public bool FlagMustBeHome
        {
            get => m_FlagMustBeHome;
            set
            {
                m_FlagMustBeHome = value;
                Modify();
            }
        }

        /// <summary>
        /// How long a dropped flag may lie on the ground before CtfFlag.TimerTick sends it home.
        /// </summary>
        private TimeSpan m_TimeOutDropFlag;
        [CommandProperty(AccessLevel.GameMaster)]
        public TimeSpan TimeOutDropFlag
        {
            get => m_TimeOutDropFlag;
            set
            {
                m_TimeOutDropFlag = value;
                Modify();
            }
        }

        /// <summary>
        /// How long a flag may be held, counted by CtfFlag from the moment it was taken off its
        /// base.
        /// </summary>
        private TimeSpan m_TimeOutHoldFlag;

        [CommandProperty(AccessLevel.GameMaster)]
        public TimeSpan TimeOutHoldFlag
        {
            get => m_TimeOutHoldFlag;
            set
            {
                m_TimeOutHoldFlag = value;
                Modify();
            }
        }

        /// <summary>
        /// Team number of whoever last took a flag, or 0 when no flag is out; return and capture
        /// both reset it to 0. It is not saved by Serialize, so it starts at 0 after a load.
        /// </summary>
        private int flagtakenteam = 0;

        [Constructable]
        public CtfEventController()
            : base()
        {
            Team1Name = "Blue Team";
            Team2Name = "Red Team";
            Team3Name = "Yellow Team";
            Team4Name = "Green Team";
        }

        /// <summary>
        /// Allows a take when no flag is out, when the asking team is the one that already took a
        /// flag, or when FlagMustBeHome is off. Example with FlagMustBeHome on: a team 1 player
        /// takes team 2's flag, so flagtakenteam is 1. CanTakeFlag(2) is then false until that flag
        /// is returned or captured, while CanTakeFlag(1) stays true.
        /// </summary>
        public bool CanTakeFlag(int team)
        {
            return (flagtakenteam == team || flagtakenteam == 0 || !FlagMustBeHome);
        }

        /// <summary>
        /// CtfFlag passes the taker's own team here, so teamnum equals taker.Team and the broadcast
        /// names the taking team. Numbers outside 1..TeamsAmt are ignored before any state changes.
        /// The hue override marks the carrier until a return, capture, drop or death restores the
        /// team hue.
        /// </summary>
        public void OnTakeFlag(int teamnum, Mobile taker)
        {
            if (teamnum < 1 || teamnum > TeamsAmt) return;
            flagtakenteam = taker.Team;
            EventBroadcast(String.Format("{0}: {1}", GetTeamName(teamnum), MessageSteal), true);
            taker.SolidHueOverride = 2045;
        }

        /// <summary>
        /// Clears flagtakenteam so CanTakeFlag opens again; showmsg is false when the return is
        /// part of a capture or a silent reset.
        /// </summary>
        public void OnReturnFlag(int teamnum, bool showmsg)
        {
            if (teamnum < 1 || teamnum > TeamsAmt) return;
            flagtakenteam = 0;
            if (showmsg) EventBroadcast(String.Format("{0}: {1}", GetTeamName(teamnum), MessageReturn), true);
        }

        /// <summary>
        /// Scores a capture for teamnum, which CtfFlagBase passes as the scorer's team. Example:
        /// MaxPoints is 3 and team 2 has 2 points. The increment makes 3, and 3 &gt;= 3, so the win
        /// line is broadcast first, then the point and stats lines, and only after all three does
        /// StopEvent run, which zeroes the scores. With MaxPoints at 0 the first capture wins.
        /// </summary>
        public void OnCaptureFlag(int teamnum, Mobile scorer)
        {
            if (teamnum < 1 || teamnum > TeamsAmt) return;
            flagtakenteam = 0;

            // Puts the scorer back in the team hue, replacing the carrier hue set in OnTakeFlag.
            if (scorer != null)
                scorer.SolidHueOverride = GetTeamHueOverride(scorer.Team);

            bool donestr = false;
            m_TeamxPoints[teamnum - 1]++;
            if (m_TeamxPoints[teamnum - 1] >= MaxPoints)
            {
                EventBroadcast(String.Format("{0}: {1}", GetTeamName(teamnum), "Won the CTF!"), true);
                donestr = true;
            }

            // Builds one line over every active team, e.g. "Stats: Blue Team: 1 Red Team: 3 " for
            // two teams.
            string str = "Stats: ";
            for (int i = 1; i <= TeamsAmt; i++)
            {
                str += String.Format("{0}: {1} ", GetTeamName(i), m_TeamxPoints[i - 1]);
            }

            EventBroadcast(String.Format("{0}: {1}", GetTeamName(teamnum), "Scored a point!"), true);
            EventBroadcast(str, true);

            if (donestr)
            {
                StopEvent();
            }
        }

        /// <summary>
        /// Looks in the FirstValid layer, then in TwoHanded, where CtfFlag.OnMoveOver places a
        /// taken flag, then in the backpack. When a backpack exists, its search result is returned
        /// directly, null included. Only a mobile with no backpack reaches the final null.
        /// </summary>
        public static CtfFlag GetFlag(Mobile m)
        {
            Item item = m.FindItemOnLayer(Layer.FirstValid);

            if (item != null && item is CtfFlag)
                return (CtfFlag)item;

            item = m.FindItemOnLayer(Layer.TwoHanded);

            if (item != null && item is CtfFlag)
                return (CtfFlag)item;

            if (m.Backpack != null)
            {
                item = m.Backpack.FindItemByType(typeof(CtfFlag)) as CtfFlag;
                return item as CtfFlag;
            }

            return null;
        }

        #region OnXXX
        /// <summary>
        /// Mobiles with a team outside 1..TeamsAmt, and all creatures, keep normal death by
        /// returning true. A team member is marked fake-dead, drops any flag at their feet and gets
        /// back the team hue. A death line is broadcast, DeathTeleportTimer is started with a delay
        /// of 5 to send them to their team start, and the method returns false.
        /// </summary>
        public override bool RegionOnBeforeDeath(Mobile m)
        {
            if (m.Team < 1 || m.Team > TeamsAmt || m is BaseCreature)
                return true;

            m.IsFakeDead = true;

            // drop the flag to the ground, if we had one
            if (m.Backpack != null)
            {
                CtfFlag flag = GetFlag(m);
                if (flag != null)
                {
                    flag.DropToGround();
                    m.SolidHueOverride = GetTeamHueOverride(m.Team);
                }
            }


            // A LastKiller equal to the mobile itself is reported as suicide; a null killer gets
            // the plain message.
            if (m.LastKiller == m)
                EventBroadcast(String.Format("{0} commited suicide", m.Name), true);
            else if (m.LastKiller != null)
                EventBroadcast(String.Format("{0} was killed by {1}", m.Name, m.LastKiller.Name), true);
            else
                EventBroadcast(String.Format("{0} was killed", m.Name), true);

            // Uses the same per-team start point and map as StartTeleportMobile.
            new DeathTeleportTimer(this, m, m_TeamxStart[m.Team - 1], TeleportStartMap, 5).Start();

            return false;
        }

        /// <summary>
        /// A flag holder may still double-click the flag itself, which drops it, and doors;
        /// anything else is refused with a message.
        /// </summary>
        public override bool RegionOnDoubleClick(Mobile m, object o)
        {
            if (GetFlag(m) != null && !(o is CtfFlag) && !(o is BaseDoor))
            {
                m.SendMessage("You cannot do that while you hold the flag!");
                return false;
            }

            return base.RegionOnDoubleClick(m, o);
        }

        /// <summary>
        /// Any flag found by GetFlag blocks skill use; otherwise the base rules decide.
        /// </summary>
        public override bool RegionOnSkillUse(Mobile m, int skill)
        {
            if (GetFlag(m) != null)
            {
                m.SendMessage("You cannot use skills while you hold the flag!");
                return false;
            }

            return base.RegionOnSkillUse(m, skill);
        }

        public override bool RegionOnBeginSpellCast(Mobile from, ISpell s)
        {
            if (GetFlag(from) != null)
            {
                from.SendMessage("You cannot cast spells while you hold the flag!");
                return false;
            }

            return base.RegionOnBeginSpellCast(from, s);
        }

        /// <summary>
        /// Zeroes all four score slots so a restarted event counts from 0.
        /// </summary>
        protected override void OnStopEvent()
        {
            for (int i = 0; i < 4; i++)
            {
                m_TeamxPoints[i] = 0;
            }
        }
        #endregion

        #region show event needs
        /// <summary>
        /// Players whose team is outside 1..4 are not moved; the others go to their team's start on
        /// TeleportStartMap.
        /// </summary>
        public override void StartTeleportMobile(Mobile mob)
        {
            if (mob.Team < 1 || mob.Team > 4)
                return;

            MoveMobile(mob, m_TeamxStart[mob.Team - 1], TeleportStartMap);
        }

        /// <summary>
        /// Any number outside 1..4 gets -1.
        /// </summary>
        public override int GetTeamHueOverride(int teamnum)
        {
            switch (teamnum)
            {
                case 1: return 97; //blue
                case 2: return 37; //red
                case 3: return 53; // yellow
                case 4: return 67; // green
                default: return -1;
            }
        }

        /// <summary>
        /// Numbers outside 1..TeamsAmt yield "undefined" instead of indexing the array.
        /// </summary>
        public override string GetTeamName(int teamnum)
        {
            if (teamnum < 1 || teamnum > TeamsAmt) return "undefined";
            return m_TeamxName[teamnum - 1];
        }
        #endregion

        #region other stuff
        protected override void OnEventTick()
        {

        }
        #endregion

        #region serialize
        public CtfEventController(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// Writes version 2. Deserialize must read the fields in exactly this order, and new fields
        /// belong at the end under a higher version.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
            writer.Write((int)2); // version

            // version 0
            writer.Write(m_TeamxStart[0]);
            writer.Write(m_TeamxStart[1]);
            writer.Write(m_TeamxStart[2]);
            writer.Write(m_TeamxStart[3]);

            writer.Write(m_TeamxPoints[0]);
            writer.Write(m_TeamxPoints[1]);
            writer.Write(m_TeamxPoints[2]);
            writer.Write(m_TeamxPoints[3]);

            writer.Write(m_TeamxName[0]);
            writer.Write(m_TeamxName[1]);
            writer.Write(m_TeamxName[2]);
            writer.Write(m_TeamxName[3]);

            writer.Write(m_maxpoints);
            writer.Write(m_stealmessage);
            writer.Write(m_returnmessage);

            // version 1
            writer.Write(m_FlagMustBeHome);

            // version 2
            writer.Write(m_TimeOutDropFlag);
            writer.Write(m_TimeOutHoldFlag);
        }

        /// <summary>
        /// Version 0 fields are always read. FlagMustBeHome is read only from version 1, and both
        /// timeouts only from version 2, so older saves leave them at false and TimeSpan.Zero.
        /// </summary>
        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();

            // version 0
            for (int i = 0; i < 4; i++)
            {
                m_TeamxStart[i] = reader.ReadPoint3D();
            }

            for (int i = 0; i < 4; i++)
            {
                m_TeamxPoints[i] = reader.ReadInt();
            }

            for (int i = 0; i < 4; i++)
            {
                m_TeamxName[i] = reader.ReadString();
            }

            m_maxpoints = reader.ReadInt();
            m_stealmessage = reader.ReadString();
            m_returnmessage = reader.ReadString();

            // version 1
            if (version >= 1)
            {
                m_FlagMustBeHome = reader.ReadBool();
            }

            // version 2
            if (version >= 2)
            {
                m_TimeOutDropFlag = reader.ReadTimeSpan();
                m_TimeOutHoldFlag = reader.ReadTimeSpan();
            }
        }
        #endregion
    }
}
