/*
 * Runs a knockout tournament across a set of arenas, ticking every ten seconds. Registered players
 * fill the fighters pool at start. Each tick that finds a free arena takes available fighters in
 * pairs, puts them on opposite sides of one match and removes them from the pool. EndMatchTeleport
 * puts winners into fightersdone, and once the pool is nearly empty and every arena is free,
 * SetNewSeries moves them back for the next round. When no pair can be made, no arena is busy and
 * no winner is waiting, the event stops.
 */
#region References
using System;
using System.Collections.Generic;

using Server.Mobiles;
#endregion

namespace Server.EventSystem
{
    public class PvpTourneyEventController : BaseEventController
    {
        #region variables
        /// <summary>
        /// Match counter; GetNextMatchNum hands out 1, 2, 3 and so on, and stopping the event
        /// resets it.
        /// </summary>
        private int NextMatchNum;
        private List<TourneyArena> Arenas = new List<TourneyArena>();
        /// <summary>
        /// Players still to fight in the current round.
        /// </summary>
        private List<Mobile> fighters = new List<Mobile>();
        /// <summary>
        /// Winners waiting for the next round.
        /// </summary>
        private List<Mobile> fightersdone = new List<Mobile>();
        #endregion

        [Constructable]
        public PvpTourneyEventController()
        {

        }

        #region new and overridden methods
        public override bool RunAutoTeamBalance { get { return false; } }
        public override int m_MinTeams { get { return 0; } }
        public override int m_MaxTeams { get { return 0; } }
        public override TimeSpan TickInterval { get { return TimeSpan.FromSeconds(10); } }

        /// <summary>
        /// Diagnostic counts, with -1 when the list is null.
        /// </summary>
        [CommandProperty(AccessLevel.GameMaster)]
        public int ArrayCountArenas { get { if (Arenas == null) return -1; else return Arenas.Count; } }

        [CommandProperty(AccessLevel.GameMaster)]
        public int ArrayCountFighters { get { if (fighters == null) return -1; else return fighters.Count; } }

        [CommandProperty(AccessLevel.GameMaster)]
        public int ArrayCountFightersdone { get { if (fightersdone == null) return -1; else return fightersdone.Count; } }

        /// <summary>
        /// Starts a new round only when fewer than two fighters are waiting and no arena is busy.
        /// Example: one fighter left plus three winners gives a pool of four, the leftover fighter
        /// included.
        /// </summary>
        public void SetNewSeries()
        {
            ArrayDefrag(); // just too be safe.

            Debugger.Write("pvptourney", "{0} SetNewSeries() start", this);

            // we need to move the comples into active if
            // we have less than 2 fighters 
            // and all areas are free
            if (fighters.Count < 2 && AreAllArenasFree())
            {
                Debugger.Write("pvptourney", "New round starting");
                // dump complexes -> complexes.addrange and complexes.clear
                while (fightersdone.Count > 0)
                {
                    Debugger.Write("pvptourney", "{0} SetNewSeries: {1}", this, fightersdone[0]);
                    fighters.Add(fightersdone[0]);
                    fightersdone.RemoveAt(0);
                }
            }

            Debugger.Write("pvptourney", "{0} SetNewSeries() end", this);
            Modify();
        }

        /// <summary>
        /// really defragmentation:
        /// remove nulls and deleted items from lists
        /// </summary>
        private void ArrayDefrag()
        {
            Debugger.Write("pvptourney", "{0} ArrayDefrag()", this);

            // Removals are collected first, because changing a list while foreach walks it throws.
            List<TourneyArena> torendel = new List<TourneyArena>();
            foreach (TourneyArena t in Arenas)
                if (t == null || t.Deleted)
                    torendel.Add(t);
            foreach (TourneyArena t in torendel)
                Arenas.Remove(t);
            torendel.Clear();


            List<Mobile> mobtorendel = new List<Mobile>();
            foreach (Mobile t in fighters)
                if (t == null || t.Deleted)
                    mobtorendel.Add(t);
            foreach (Mobile t in mobtorendel)
                fighters.Remove(t);
            mobtorendel.Clear();
            foreach (Mobile t in fightersdone)
                if (t == null || t.Deleted)
                    mobtorendel.Add(t);
            foreach (Mobile t in mobtorendel)
                fightersdone.Remove(t);
            mobtorendel.Clear();

            Modify();
        }

        public int GetNextMatchNum()
        {
            // Pre-increment, so the first number after a reset is 1.
            NextMatchNum++;
            return NextMatchNum;
        }

        public void AddArena(TourneyArena arena)
        {
            Debugger.Write("pvptourney", "{0} Adding arena {1}", this, arena);
            Arenas.Add(arena);
            Modify();
        }

        public void RemoveArena(TourneyArena arena)
        {
            Debugger.Write("pvptourney", "{0} Removing arena {1}", this, arena);
            Arenas.Remove(arena);
            Modify();
        }

        /// <summary>
        /// Returns the first arena in list order whose IsAvailable is true, or null.
        /// </summary>
        public TourneyArena GetSpareArena()
        {
            Debugger.Write("pvptourney", "{0} Checking for spare arena out of {1} arenas...", this, Arenas.Count);

            foreach (TourneyArena a in Arenas)
            {
                if (a != null && a.IsAvailable)
                {
                    Debugger.Write("pvptourney", "{0} arena available: {1}", this, a);
                    return a;
                }
            }

            Debugger.Write("pvptourney", "{0} No spare arena found", this);
            return null;
        }

        /// <summary>
        /// Also true when there are no arenas; null entries are ignored.
        /// </summary>
        public bool AreAllArenasFree()
        {
            Debugger.Write("pvptourney", "{0} calling AreAllArenasFree()", this);
            foreach (TourneyArena a in Arenas)
            {
                if (a != null && !a.IsAvailable)
                {
                    Debugger.Write("pvptourney", "{0} is not free, returning false", a);
                    return false;
                }
            }

            Debugger.Write("pvptourney", "{0} all arenas found free in  AreAllArenasFree()", this);
            return true;
        }

        /// <summary>
        /// Appends to the pool, so fighters already listed stay in it.
        /// </summary>
        protected override void OnStartEvent()
        {
            Debugger.Write("pvptourney", "{0} Adding registered members to fighters list...", this);
            foreach (Mobile m in GetRegisteredMobs())
            {
                Debugger.Write("pvptourney", "{0} added {1}", this, m);
                fighters.Add(m);
            }

            Modify();
        }

        protected override void OnStopEvent()
        {
            fighters.Clear();
            fightersdone.Clear();

            NextMatchNum = 0;
        }

        /// <summary>
        /// Calls SetNewSeries first, so a finished round is refilled before selection. Only
        /// connected players and creatures count toward max; offline players are skipped but stay
        /// in the pool. The limit is checked after each candidate, so max 0 still returns one
        /// fighter when the first is available. Example: max 2 with pool [offline A, B, C, D] gives
        /// [B, C].
        /// </summary>
        public List<Mobile> GetAvailableFighters(int max)
        {
            List<Mobile> af = new List<Mobile>();
            SetNewSeries();
            Debugger.Write("pvptourney", "{0} Getting up to {1} available fighters...", this, max);
            foreach (Mobile m in fighters)
            {
                Debugger.Write("pvptourney", "{0} {1}...", this, m);
                if (m.NetState != null || m is BaseCreature)
                {
                    Debugger.Write("pvptourney", "{0} available: {1}", this, m);
                    af.Add(m);
                    max--;
                }
                else
                {
                    Debugger.Write("pvptourney", "{0} not available: {1}", this, m);
                }
                if (max <= 0) break;
            }
            return af;
        }

        /// <summary>
        /// Winners go to fightersdone for the next round. Losers join no list and so leave the
        /// tournament, having been removed from fighters when their match began. Curses are removed
        /// and hits, stamina and mana set to full before the move.
        /// </summary>
        public void EndMatchTeleport(Mobile mob, bool won, Point3D loc)
        {
            if (won)
            {
                fightersdone.Add(mob);
            }

            mob.Team = 0; // tells us leaving outside of restrictions

            // restore to normal
            Server.Spells.Chivalry.RemoveCurseSpell.RemoveCurses(mob);
            mob.HitsPerc = 100;
            mob.StamPerc = 100;
            mob.ManaPerc = 100;

            MoveMobile(mob, loc, TeleportStartMap);
        }

        public void DebugLists()
        {
            Debugger.Write("pvptourneyarrays", "{0} Showing fighters...", this);
            foreach (Mobile m in fighters)
                Debugger.Write("pvptourneyarrays", false, "{0} {1}", this, m);
            Debugger.Write("pvptourneyarrays", "{0} Showing fightersdone...", this);
            foreach (Mobile m in fightersdone)
                Debugger.Write("pvptourneyarrays", false, "{0} {1}", this, m);
            Debugger.Write("pvptourneyarrays", "{0} Showing Arenas...", this);
            foreach (Item m in Arenas)
                Debugger.Write("pvptourneyarrays", false, "{0} {1}", this, m);
        }

        /// <summary>
        /// Acts only when an arena is free; otherwise the tick just logs the lists.
        /// </summary>
        protected override void OnEventTick()
        {
            Debugger.Write("pvptourney", "{0} OnEventTick() ", this);
            DebugLists();
            TourneyArena spa = GetSpareArena();
            if (spa != null)
            {
                // try a match
                List<Mobile> af = GetAvailableFighters(MembersPerTeam * 2);

                if (af.Count >= 2)
                {
                    PvPMatch match = new PvPMatch(spa, this);
                    Debugger.Write("pvptourney", "enough people to start a match, prepping...");
                    // Pairs neighbours, the first to side 1 and the second to side 2, all in one
                    // match. With 5 available, pairs 0-1 and 2-3 are placed and the fifth stays in
                    // fighters for a later tick.
                    for (int i = 0; i + 1 < af.Count; i += 2)
                    {
                        Debugger.Write("pvptourney","forloop i={0} / af.Count={1}",i,af.Count);
                        Debugger.Write("pvptourney", "adding af[{0}] {1}...", i, af[i]);
                        match.AddDualer(af[i], 1);
                        fighters.Remove(af[i]);
                        Debugger.Write("pvptourney", "adding af[{0}+1] {1}...", i, af[i + 1]);
                        match.AddDualer(af[i + 1], 2);
                        fighters.Remove(af[i + 1]);
                    }
                    spa.StartMatch(match);
                }
                else
                {
                    // end the tourney if there are no matches in place
                    Debugger.Write("pvptourney", "{0} tourney may be over", this);
                    DebugLists();
                    // Fewer than two available fighters and no match running means waiting winners
                    // join the pool; with none waiting, the tournament has ended and stops.
                    if (AreAllArenasFree())
                    {
                        if (fightersdone.Count > 0)
                        {
                            fighters.AddRange(fightersdone);
                            fightersdone.Clear();
                            Modify();
                        }
                        else
                        {
                            DebugLists();
                            StopEvent();
                        }
                    }
                }
                af.Clear();
            }
        }
        #endregion

        #region serialise
        public PvpTourneyEventController(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// Removes nulls and deleted entries before writing. Each list is written as a count
        /// followed by its entries, in the order Deserialize reads them.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
            writer.Write((int)0); // version

            ArrayDefrag(); // just too be safe.

            writer.Write(Arenas.Count);
            foreach (TourneyArena item in Arenas)
                writer.Write(item);

            writer.Write(fighters.Count);
            foreach (Mobile item in fighters)
                writer.Write(item);

            writer.Write(fightersdone.Count);
            foreach (Mobile item in fightersdone)
                writer.Write(item);

            writer.Write(NextMatchNum);

        }

        /// <summary>
        /// Lists are rebuilt from scratch. Arena entries that no longer read back as TourneyArena
        /// are skipped, while mobile entries are kept even when null and are cleared by the next
        /// ArrayDefrag.
        /// </summary>
        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();

            Arenas = new List<TourneyArena>();
            fighters = new List<Mobile>();
            fightersdone = new List<Mobile>();

            int count = reader.ReadInt();
            for (int i = 0; i < count; i++)
            {
                Item item = reader.ReadItem();
                if (item is TourneyArena)
                    Arenas.Add((TourneyArena)item);
            }

            count = reader.ReadInt();
            for (int i = 0; i < count; i++)
            {
                Mobile item = reader.ReadMobile();
                fighters.Add(item);
            }

            count = reader.ReadInt();
            for (int i = 0; i < count; i++)
            {
                Mobile item = reader.ReadMobile();
                fightersdone.Add(item);
            }

            NextMatchNum = reader.ReadInt();
        }
        #endregion
    }
}
