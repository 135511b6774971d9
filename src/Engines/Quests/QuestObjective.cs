/*
 * Tracks a kill-count objective made of entries, each with a creature type string, a display name,
 * a required amount and optional map areas. OnKill hands the killed creature's type and corpse
 * position to every entry. An entry counts the kill when the type resolves to the exact same type
 * and any of its areas holds the corpse. Once all entries reach their amounts, the objective
 * refreshes the quest log and sets CurProgress to MaxProgress. Entries and their areas are saved
 * with count prefixes and rebuilt in the same order on load.
 */
using System;
using System.Collections.Generic;
using Server;
using Server.Items;
using Server.Gumps;
using Server.Network;
using Server.Mobiles;
using Server.Engines.Quests;

namespace Server.Engines.Quests {
    #region KillObjective
    public class KillObjective : QuestObjective
    {
        /// <summary>
        /// Entry order sets both the order of lines in the kill list and the order in which entries
        /// are saved.
        /// </summary>
        private List<QuestKillEntry> tokill = new List<QuestKillEntry>();

        /// <summary>
        /// RenderMessage is overridden below and draws the kill list, not this text.
        /// </summary>
        public override object Message { get{ return "nothing here!"; } }

        public void AddQKE(QuestKillEntry qke)
        {
            tokill.Add(qke);
        }
        public void AddQKE(string ptokill, string ptokillname, int amt)
        {
            tokill.Add(new QuestKillEntry(ptokill, ptokillname, amt));
        }
        public void AddQKE(string ptokill, string ptokillname, int amt, Rectangle2D loc, Map map)
        {
            tokill.Add(new QuestKillEntry(ptokill, ptokillname, amt, new QuestKillLocation(loc, map)));
        }

        public override void ChildDeserialize( GenericReader reader )
        {
            int version = reader.ReadEncodedInt();

            // A count comes first, then each entry's own serialized block, matching
            // ChildSerialize.
            int count = reader.ReadInt();
            for (int i = 0; i < count; i++)
            {
                QuestKillEntry qke = new QuestKillEntry();
                qke.Deserialize(reader);
                tokill.Add(qke);
            }
          
            // The base data is read after this class's entries because ChildSerialize writes the
            // entries before calling the base.
            base.ChildDeserialize( reader );
        }

        public override void ChildSerialize( GenericWriter writer )
        {
            writer.WriteEncodedInt(0);

            int count = tokill.Count;
            writer.Write(count);
            for (int i = 0; i < count; i++)
                tokill[i].Serialize(writer);

            base.ChildSerialize( writer );
        }

        public override void Complete()
        {
            // Marks the objective finished by moving progress straight to its maximum.
            CurProgress = MaxProgress;
        }

        /// <summary>
        /// Builds one HTML line per entry, the name followed by either "[Completed]" or
        /// "[killed/amount]". For example, 2 of 5 zombies gives "Zombies in the Old Haven Ruins
        /// [2/5]&lt;br&gt;". Adding a string to the object concatenates it as text.
        /// </summary>
        private object KillList()
        {
            object o = "";
            string a;
            foreach (QuestKillEntry qke in tokill)
            {
                a = qke.Done ? "   [Completed]" : "   ["+qke.Killed.ToString()+"/"+qke.Amt.ToString()+"]";

                o = o + qke.ToKillName+a + "<br>";
            }
            return o;
        }
        public override void RenderMessage(BaseQuestGump gump)
        {
            gump.AddHtmlObject(79, 130, 300, 100, "Kill specified creatures:", 19777215, false, false);
            // The second block takes the scrollable kill list, since it can outgrow its 90-pixel
            // height.
            gump.AddHtmlObject(79, 145, 300, 90, KillList(), 19777215, false, true);
        }
        public override void OnKill(BaseCreature creature, Container corpse)
        {
            // fin starts true and is cleared by any entry that is still short of its amount after
            // this kill has been checked.
            bool fin = true;
            Debugger.Write("killobjective", "Killed {0}, checking if its part of quest...", creature);
            Type kt = creature.GetType();
            foreach (QuestKillEntry qke in tokill)
            {
                Debugger.Write("killobjective", "QuestKillEntry:{0} {1}/{2}...done:{3}", qke.ToKillName, qke.Killed, qke.Amt, qke.Done);
                // CheckKill both tests the kill and increments the count; the loop does not stop
                // at a match, so one kill counts for every entry it matches.
                if (qke.CheckKill(kt, corpse.Location, corpse.Map))
                {
                    // This branch only writes a debug line.
                    if (qke.Done)
                    {
                        if (fin)
                        {
                            Debugger.Write("killobjective", "{0} done", qke.ToKillName);
                            fin = true;
                        }
                    }
                }
                // The real completion test. With amounts 5/5/5 and counts 5/5/4, fin ends false;
                // the fifth kill of the third type makes all entries done.
                if (!qke.Done)
                    fin = false;
            }
            if (fin)
            {
                Debugger.Write("killobjective", "objective completed");
                // Refreshes the quest log only when the objective is attached to a quest system;
                // Complete runs either way.
                if (System != null)
                    System.ShowQuestLogUpdated(); // Update progress
                Complete();
            }
        }
    }
    #endregion 

    #region QuestKillEntry
    /// <summary>
    /// One kill target, holding its required amount, its running count and the areas where kills
    /// are accepted.
    /// </summary>
    public class QuestKillEntry
    {
        private string m_tokill;
        private string m_tokillname;
        private int m_amt;
        private int m_killed;
        private List<QuestKillLocation> m_locations; // if empty, accept everywhere. Otherwise, search through list, if any has the location, accept the kill

        public string ToKill { get { return m_tokill; } }
        public string ToKillName { get { return m_tokillname; } }
        public int Amt { get { return m_amt; } }
        public int Killed { get { return m_killed; } set { m_killed = value; } }

        /// <summary>
        /// Killed has no upper cap, so an entry stays done once it reaches its amount; an amount of
        /// 0 makes the entry done from the start.
        /// </summary>
        public bool Done { get { return Killed >= Amt; } }

        public QuestKillEntry(string ptokill, string ptokillname, int pamt, QuestKillLocation loc)
        {
            m_tokill = ptokill;
            m_amt = pamt;
            m_tokillname = ptokillname;
            m_locations = new List<QuestKillLocation>();
            // A null location leaves the list empty, which accepts kills anywhere.
            if (loc != null)
                m_locations.Add(loc);
        }
        public QuestKillEntry(string ptokill, string ptokillname, int pamt)
            : this(ptokill, ptokillname, pamt, null)
        {
        }
        /// <summary>
        /// Used before Deserialize, which needs the location list to exist so it can add to it.
        /// </summary>
        public QuestKillEntry()
        {
            m_locations = new List<QuestKillLocation>();
        }
        public void AddLocation(Rectangle2D rect, Map map)
        {
            m_locations.Add(new QuestKillLocation(rect, map));
        }
        public bool CheckKill(Type KT, Point3D location, Map map)
        {
            Debugger.Write("killobjective", "{0} checking kill for {1} @ {2} {3}", ToKillName, KT, location, map);
            // Resolves the ToKill name through SpawnerType on every call and compares types
            // exactly, so subclasses of the target type do not count.
            Type t = SpawnerType.GetType(ToKill);
            if (KT == t)
            {
                Debugger.Write("killobjective", "type is right...");
                bool valid = false;
                if (m_locations.Count > 0)
                {
                    foreach( QuestKillLocation qkl in m_locations)
                    {
                    if (qkl.Has(location, map))
                    {
                        Debugger.Write("killobjective", "location is right...");
                        valid = true;
                        break;
                        }
                    }
                }
                else
                    valid = true;

                Debugger.Write("killobjective", "valid={0}", valid);
                if (valid)
                {
                    // A matching kill is counted even when the entry is already done.
                    Killed++;
                    return true;
                }
            }
            return false;
        }
        public void Serialize(GenericWriter writer)
        {
            // The leading 0 is the entry's version, which Deserialize reads into v.
            writer.Write(0);
            writer.Write(m_tokill);
            writer.Write(m_tokillname);
            writer.Write(m_amt);
            writer.Write(m_killed);
            // The location count is followed by one rectangle-and-map pair per location, in list
            // order.
            writer.Write(m_locations.Count);
            for (int i = 0; i < m_locations.Count; i++)
            {
                writer.Write(m_locations[i].LocRect);
                writer.Write(m_locations[i].LocMap);
            }
        }
        public void Deserialize(GenericReader reader)
        {
            int v = reader.ReadInt();
            m_tokill = reader.ReadString();
            m_tokillname = reader.ReadString();
            m_amt = reader.ReadInt();
            m_killed = reader.ReadInt();

            int cnt = reader.ReadInt();
            for (int i = 0; i < cnt; i++)
            {
                Rectangle2D rect = reader.ReadRect2D();
                Map map = reader.ReadMap();
                m_locations.Add(new QuestKillLocation(rect, map));
            }
        }
    }
    public class QuestKillLocation
    {
        private Rectangle2D m_rect;
        private Map m_map;
        public Rectangle2D LocRect { get { return m_rect; } }
        public Map LocMap { get { return m_map; } }

        public QuestKillLocation(Rectangle2D prect, Map pmap)
        {
            m_rect = prect;
            m_map = pmap;
        }
        /// <summary>
        /// True when the rectangle holds the point's X and Y and the map is the same; the Z value
        /// plays no part.
        /// </summary>
        public bool Has(Point3D loc, Map map)
        {
            return (LocRect.Contains(loc) && LocMap == map);
        }
    }
    #endregion 
}
