/*
 * Items that act as keys to a timed boss encounter. Double-clicking a master key in the backpack
 * opens basepeerlesskeyGump for gathering a party, and SpawnPeerless registers a PeerlessRegion
 * over the room and starts InternalTimer. That timer ejects the party when the kill time runs out,
 * or when the loot time after the boss's death runs out, then resets or deletes the key. Child
 * keys copy a master's keyid and only teleport a party member in while that master is active. A
 * static table of party members is shared by every key, and ExpireTimer deletes idle keys once
 * their decay time has passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Server.Gumps;
using Server.Network;
using Server.Mobiles;
using Server.Items;
using Server.Regions;

namespace Server.Items
{
  public class basepeerlesskey : Item
  {
    /// <summary>
    /// A random value shared by a master key and the keys copied from it; OnDoubleClick matches
    /// keys to an active master by this value and bosstype.
    /// </summary>
    private double m_keyid;
    private DateTime m_createdate;
    /// <summary>
    /// Lifetime of an idle key, measured from createdate.
    /// </summary>
    private TimeSpan m_decaytime;
    private string m_bossname;
    private string m_bosstype;
    private Point3D m_bosslocation;
    private Point3D m_teleportlocation;
    private Rectangle2D m_peerlessroom;
    private Map m_spawnmap;
    private TimeSpan m_maxkilltime;
    private TimeSpan m_maxloottime;
    private bool m_active;
    private DateTime m_spawndate;
    private Point3D m_originallocation;
    private Map m_originalmap;
    private Mobile m_peerlessboss;
    private bool m_ismainkey;
    private bool m_isreusable;
    private Mobile m_lastuser;
    /// <summary>
    /// Kept equal to m_party.Count by AddPartyMember, resetkey and Deserialize; Serialize writes it
    /// as the list length.
    /// </summary>
    private int m_partycount;
    private List<Mobile> m_party;
    private basepeerlesskey.InternalTimer m_Timer;
    /// <summary>
    /// Set by OnDoubleClick when this key may summon; cleared at the start of each double-click and
    /// by resetkey.
    /// </summary>
    public bool oktosummon;
    private PeerlessRegion m_region;

    [CommandProperty(AccessLevel.GameMaster)]
    public double keyid
    {
      get { return this.m_keyid; }
      set
      {
        this.m_keyid = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public DateTime createdate
    {
      get { return this.m_createdate; }
      set
      {
        this.m_createdate = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public TimeSpan decaytime
    {
      get { return this.m_decaytime; }
      set
      {
        this.m_decaytime = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public string bossname
    {
      get { return this.m_bossname; }
      set
      {
        this.m_bossname = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public string bosstype
    {
      get { return this.m_bosstype; }
      set
      {
        this.m_bosstype = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public Point3D bosslocation
    {
      get { return this.m_bosslocation; }
      set
      {
        this.m_bosslocation = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public Map spawnmap
    {
      get { return this.m_spawnmap; }
      set
      {
        this.m_spawnmap = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public Point3D teleportlocation
    {
      get { return this.m_teleportlocation; }
      set
      {
        this.m_teleportlocation = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public Rectangle2D peerlessroom
    {
      get { return this.m_peerlessroom; }
      set
      {
        this.m_peerlessroom = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public DateTime spawndate
    {
      get { return this.m_spawndate; }
      set
      {
        this.m_spawndate = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public TimeSpan maxkilltime
    {
      get { return this.m_maxkilltime; }
      set
      {
        this.m_maxkilltime = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public TimeSpan maxloottime
    {
      get { return this.m_maxloottime; }
      set
      {
        this.m_maxloottime = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public Point3D originallocation
    {
      get { return this.m_originallocation; }
      set
      {
        this.m_originallocation = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public Map originalmap
    {
      get { return this.m_originalmap; }
      set
      {
        this.m_originalmap = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public Mobile peerlessboss
    {
      get { return this.m_peerlessboss; }
      set
      {
        this.m_peerlessboss = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public bool ismainkey
    {
      get { return this.m_ismainkey; }
      set
      {
        this.m_ismainkey = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public bool isreusable
    {
      get { return this.m_isreusable; }
      set
      {
        this.m_isreusable = value;
        this.Modify();
      }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public Mobile lastuser
    {
      get { return this.m_lastuser; }
      set
      {
        this.m_lastuser = value;
        this.Modify();
      }
    }

    /// <summary>
    /// Read-only: SpawnPeerless sets it, resetkey clears it, and Deserialize restores it.
    /// </summary>
    [CommandProperty(AccessLevel.GameMaster)]
    public bool active
    {
      get { return this.m_active; }
    }

    [CommandProperty(AccessLevel.GameMaster)]
    public int partycount
    {
      get { return this.m_partycount; }
    }

    #region Overrides
    /// <summary>
    /// For example, bossname Travesty on a master key that is not reusable gives "Travesty key.
    /// (master)", with two spaces because both fragments add one.
    /// </summary>
    public override string DefaultName
    {
      get
      {
        StringBuilder strange = new StringBuilder();
        strange.AppendFormat("{0} key. ", this.bossname);

        if (this.ismainkey)
          strange.AppendFormat(" (master)");

        if (this.isreusable)
          strange.AppendFormat(" [Reusable]");


        return strange.ToString();
      }
    }

    public override void GetProperties(ObjectPropertyList list)
    {
      base.GetProperties(list);

      if (!active)
      {
        // Shown only for idle keys. A key created 100 seconds ago with a 10-minute decay shows
        // 500; once the result is negative, the expired line is shown instead.
        TimeSpan timeleft = (createdate + decaytime) - DateTime.Now;
        int timeremaining = (int)timeleft.TotalSeconds;
        if (timeremaining >= 0)
          list.Add(1072517, timeremaining.ToString());
        else
          list.Add(1060658, "Lifespan \t{0}", "Expired!");
      }
    }
    #endregion

    /// <summary>
    /// Copies identity, locations and time limits from pkey, so the copy shares its keyid and
    /// OnDoubleClick ties it to pkey. A main copy decays after 10 minutes; any other copy after
    /// twice maxkilltime, which is 4 hours with the 2-hour default.
    /// </summary>
    [Constructable]
    public basepeerlesskey(basepeerlesskey pkey, bool ismainkey)
      : base(0x100E)
    {
      Hue = 1150;
      this.m_active = false;
      this.m_keyid = pkey.keyid;
      this.m_bossname = pkey.bossname;
      this.m_bosstype = pkey.bosstype;
      this.m_bosslocation = pkey.bosslocation;
      this.m_teleportlocation = pkey.teleportlocation;
      this.m_peerlessroom = pkey.peerlessroom;
      this.m_spawnmap = pkey.spawnmap;
      this.m_maxkilltime = pkey.maxkilltime;
      this.m_maxloottime = pkey.maxloottime;
      this.m_ismainkey = ismainkey;
      this.LootType = LootType.Blessed;

      m_party = new List<Mobile>();
      m_createdate = DateTime.Now;

      if (ismainkey)
        m_decaytime = TimeSpan.FromMinutes(10);
      else
        m_decaytime = this.m_maxkilltime + this.m_maxkilltime;//decay after 2x the maxkilltime

      new ExpireTimer(this).Start();
    }


    /// <summary>
    /// Gets a fresh id and default limits, but its locations, map and room stay at their default
    /// values until set through the properties.
    /// </summary>
    [Constructable]
    public basepeerlesskey(string bossname, string bosstype)
      : base(0x100E)
    {
      GenID();
      Hue = 1150;
      this.m_bossname = bossname;
      this.m_bosstype = bosstype;
      this.m_active = false;
      this.LootType = LootType.Blessed;
      m_maxkilltime = new TimeSpan(2, 0, 0); //Default spawn time limit, 2 hours
      m_maxloottime = new TimeSpan(0, 10, 0); //Default loot time, 10 minutes
      m_party = new List<Mobile>();
      m_createdate = DateTime.Now;

      // ismainkey is still false here, so this key decays after twice the default kill time.
      if (ismainkey)
        m_decaytime = TimeSpan.FromMinutes(10);
      else
        m_decaytime = this.m_maxkilltime + this.m_maxkilltime;//decay after 2x the maxkilltime

      new ExpireTimer(this).Start();
    }

    /// <summary>
    /// Sets ismainkey before choosing the decay time, so this key decays 10 minutes after creation
    /// unless it is spawned first.
    /// </summary>
    [Constructable]
    public basepeerlesskey(string bossname, string bosstype, Point3D bosslocation, Point3D teleportlocation, Map spawnmap, Rectangle2D peerlessroom)
      : base(0x100E)
    {
      GenID();
      Hue = 1150;
      this.m_bossname = bossname;
      this.m_bosstype = bosstype;
      this.m_spawnmap = spawnmap;
      this.m_bosslocation = bosslocation;
      this.m_teleportlocation = teleportlocation;
      this.m_peerlessroom = peerlessroom;
      this.m_active = false;
      this.m_ismainkey = true;
      this.m_isreusable = false;
      LootType = LootType.Blessed;
      m_maxkilltime = new TimeSpan(2, 0, 0); //Default spawn time limit, 2 hours
      m_maxloottime = new TimeSpan(0, 10, 0); //Default loot time, 10 minutes

      m_party = new List<Mobile>();
      m_createdate = DateTime.Now;

      if (ismainkey)
        m_decaytime = TimeSpan.FromMinutes(10);
      else
        m_decaytime = this.m_maxkilltime + this.m_maxkilltime;//decay after 2x the maxkilltime

      new ExpireTimer(this).Start();
    }

    // Deserialization
    public basepeerlesskey(Serial serial)
      : base(serial)
    {
    }

    /// <summary>
    /// resetkey calls this, so keys copied earlier stop matching this key.
    /// </summary>
    private void GenID()
    {
      this.m_keyid = Utility.RandomDouble();
    }

    /// <summary>
    /// Returns true only when it has deleted the key. An active key never decays, and a null from
    /// deletes without a message, as Deserialize does.
    /// </summary>
    public bool CheckDecay(Mobile from)
    {
      if (active)
        return false;

      if (createdate + decaytime < DateTime.Now)
      {
        if (from != null)
          from.SendMessage("The key has expired!");
        Delete();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Does nothing on an active key. spawndate is the point InternalTimer measures maxkilltime
    /// from; EjectParty unregisters the region.
    /// </summary>
    public void SpawnPeerless(Mobile from)
    {
      if (this.m_active)
        return;

      this.m_region = new PeerlessRegion(this.bossname, spawnmap, this.peerlessroom);
      this.m_region.Register();

      this.m_spawndate = DateTime.Now;
      this.m_active = true;
      //start timer
      this.m_Timer = new InternalTimer(this);
      this.m_Timer.Start();
    }

    /// <summary>
    /// Bounds are exclusive: with Start X 64, a mobile standing at X 64 counts as outside. A
    /// logged-out mobile is on the Internal map, so its logout position is tested instead.
    /// </summary>
    public bool isinroom(Mobile totest)
    {
      //test if we're online
      if (totest.Map != Map.Internal)
      {
        if (totest.Map == this.spawnmap && totest.Location.X > this.peerlessroom.Start.X && totest.Location.Y > this.peerlessroom.Start.Y && totest.Location.X < this.peerlessroom.End.X && totest.Location.Y < this.peerlessroom.End.Y)
          return true;
      }
      else//get the map they logged out on
      {
        if (totest.LogoutMap == this.spawnmap && totest.LogoutLocation.X > this.peerlessroom.Start.X && totest.LogoutLocation.Y > this.peerlessroom.Start.Y && totest.LogoutLocation.X < this.peerlessroom.End.X && totest.LogoutLocation.Y < this.peerlessroom.End.Y)
          return true;
      }
      return false;
    }

    /// <summary>
    /// If rescalehp is set and the boss is a creature, its max hits rise by one fifteenth, capped
    /// at 55000; 30000 max hits adds 2000. Duplicates are not checked, so a member added twice is
    /// listed and counted twice, and rescaling runs again.
    /// </summary>
    public void AddPartyMember(Mobile member, bool rescalehp, bool doteleport)
    {
      if (member == null)
        return;

      if (doteleport)
      {
        if (member is PlayerMobile)
          BaseCreature.TeleportPets(member, this.teleportlocation, this.spawnmap);
        member.MoveToWorld(this.teleportlocation, this.spawnmap);
      }

      if (this.m_peerlessboss != null && this.m_peerlessboss is BaseCreature)
      {
        if (rescalehp)
        {
          int hbonus = ((this.m_peerlessboss.HitsMax / 15) > 55000) ? 55000 : (this.m_peerlessboss.HitsMax / 15);
          ((BaseCreature)this.m_peerlessboss).IncHitsMax(hbonus);
        }
      }

      this.m_party.Add(member);
      this.m_partycount += 1;
      // The static table makes the member visible to isdoingpeerless and OnDoubleClick from any
      // key.
      m_Table[member] = member;

      Map map = member.Map;
    }

    public bool IsInParty(Mobile from)
    {
      // Only PlayerMobile entries are compared, so a non-player in the list is not reported as a
      // member.
      for (int i = 0; i < this.m_party.Count; i++)
      {
        if (this.m_party[i] is PlayerMobile)
        {
          PlayerMobile member = (this.m_party[i] as PlayerMobile);
          if (member == from)
            return true;
        }
      }
      return false;
    }

    public void SendPartyMessage(string Message)
    {
      for (int i = 0; i < this.m_party.Count; i++)
      {
        if (this.m_party[i] is PlayerMobile)
        {
          PlayerMobile member = (this.m_party[i] as PlayerMobile);
          // Players outside the room get no message.
          if (isinroom(member))
            member.SendMessage(Message);
        }
      }
    }

    /// <summary>
    /// With no originalmap it returns before unregistering the region or removing anyone from the
    /// table.
    /// </summary>
    public void EjectParty()
    {
      if (this.m_originalmap == null)
        return;

      this.m_region.Unregister();

      for (int i = 0; i < this.m_party.Count; i++)
      {
        if (this.m_party[i] != null)
        {
          Mobile member = this.m_party[i];
          // Members leave the shared table even if they already left the room; only those still
          // inside are moved.
          if (m_Table.Contains(member))
            m_Table.Remove(member);
          if (isinroom(member))
          {
            if (member is PlayerMobile)
              BaseCreature.TeleportPets(member, this.m_originallocation, this.m_originalmap, false, 150, true);
            if (member.Map != Map.Internal)
              member.MoveToWorld(this.m_originallocation, this.m_originalmap);
            else
            {
              // A logged-out member cannot be moved, so the logout position is rewritten to the
              // original location instead.
              member.LogoutLocation = this.m_originallocation;
              member.LogoutMap = this.m_originalmap;
            }
          }
        }
      }
    }

    public bool isdoingpeerless(Mobile totest)
    {
      // Uses the shared static table, so the answer covers every key, not just this one.
      return m_Table.Contains(totest);
    }

    /// <summary>
    /// A reusable key goes back to idle with a new id, which invalidates copies made earlier, an
    /// empty party and a fresh createdate that restarts its decay clock; otherwise it is deleted.
    /// </summary>
    public void resetkey()
    {
      if (this.isreusable)
      {
        this.oktosummon = false;
        this.Visible = true;
        this.m_active = false;
        this.Movable = true;
        this.m_party.Clear();
        this.m_partycount = 0;
        this.GenID();
        this.m_createdate = DateTime.Now;

        if (this.lastuser != null)
        {
          lastuser.AddToBackpack(this);
        }

      }
      else//not reusable? then delete it after use
      {
        this.Delete();
      }
    }

    public override void OnDoubleClick(Mobile from)
    {
      // Cleared first so that any failed check below leaves the key unable to summon.
      this.oktosummon = false;

      if (CheckDecay(from))
        return;

      if (!this.IsChildOf(from.Backpack))
      {
        from.SendMessage("This must be in your backpack for you to use it");
        return;
      }

      if (this.m_active)
      {
        from.SendMessage("This key is already active.");
        return;
      }

      if (this.ismainkey)//select wether to use an existing party or to create a new one using this key
      {
        //check if were already part of a peerless
        if (m_Table.Contains(from))
        {
          from.SendMessage("You are already doing a peerless boss!");
          return;
        }

        // Scans every item for an active key of the same type and boss location and stops at the
        // first one found. A matching keyid means this player's own fight, so the join gump opens;
        // any other id means another party holds the boss.
        foreach (Item item in World.Items.Values)
          if (item is basepeerlesskey && ((basepeerlesskey)item).bosstype == this.bosstype && ((basepeerlesskey)item).active && ((basepeerlesskey)item).bosslocation == this.bosslocation)
          {
            //only allow summon if the spawn was done by this key, type and teleporter
            if (((basepeerlesskey)item).keyid == this.keyid)
            {
              ((basepeerlesskey)item).oktosummon = true;
              this.oktosummon = true;//this key can also summon
              //open up a gump to inform we are already in battle, do you wish to join?
              from.CloseGump(typeof(basepeerlesskeyGump));
              from.SendGump(new basepeerlesskeyGump(from, (basepeerlesskey)item, true, this));
            }
            else
            {
              //there is another party with this key currently doing battle
              from.SendMessage("A Party is Already in Battle With " + this.m_bossname + ". " + "Please try again later");
            }

            return;
          }

        //not already in battle, continue like normal and let the other key players access this menu
        this.oktosummon = true;
        //open a gump for partymembers
        from.CloseGump(typeof(basepeerlesskeyGump));
        from.SendGump(new basepeerlesskeyGump(from, this, false, this));
      }
      else //case of this key being a child key of a master peerless key
      {
        bool found = false;
        basepeerlesskey masterkey = null;
        // A child whose master is idle, deleted or reset to a new id finds no match and is
        // reported as expired or invalid.
        foreach (Item item in World.Items.Values)
          if (item is basepeerlesskey && ((basepeerlesskey)item).bosstype == this.bosstype && ((basepeerlesskey)item).active && ((basepeerlesskey)item).ismainkey && ((basepeerlesskey)item).keyid == this.keyid)
          {
            masterkey = item as basepeerlesskey;
            found = true;
            break;
          }

        if (found)
        {
          //is this person part of the party? if not, then don't let them do anything
          if (!masterkey.IsInParty(from))
          {
            from.SendMessage("You must be part of the peerless party to use this key!");
            return;
          }
          //already in the peerless room don't let them use the key until they exit the area
          if (masterkey.isinroom(from))
          {
            from.SendMessage("You are already in the peerless room!");
            return;
          }
          //teleportall pets if we are on player mobile(delayed teleport)
          if (from is PlayerMobile)
            BaseCreature.TeleportPets(from, this.teleportlocation, this.spawnmap, false, 6, true);//6 tile range to search for pets
          from.MoveToWorld(this.teleportlocation, this.spawnmap);

          // A single-use child key is used up once the teleport is done.
          if (!this.isreusable)
            Delete();
        }
        else
        {
          from.SendMessage("This key has expired or is invalid");
        }

      }
    }

    /// <summary>
    /// The field order must match Deserialize exactly; the party is written as partycount entries
    /// after the count itself.
    /// </summary>
    public override void Serialize(GenericWriter writer)
    {
      base.Serialize(writer);

      writer.Write((int)0); // version

      writer.Write(m_keyid);
      writer.WriteDeltaTime(m_createdate);
      writer.Write(m_decaytime);
      writer.Write(m_bossname);
      writer.Write(m_bosstype);
      writer.Write(m_bosslocation);
      writer.Write(m_teleportlocation);
      writer.Write(m_peerlessroom);
      writer.Write(m_spawnmap);
      writer.Write(m_maxkilltime);
      writer.Write(m_maxloottime);
      writer.Write(m_active);
      writer.WriteDeltaTime(m_spawndate);
      writer.Write(m_originallocation);
      writer.Write(m_originalmap);
      writer.Write(m_peerlessboss);
      writer.Write(m_ismainkey);
      writer.Write(m_isreusable);
      writer.Write(m_lastuser);
      writer.Write(m_partycount);
      for (int i = 0; i < m_partycount; i++)
      {
        Object member = m_party[i];
        if (member is Mobile)
          writer.Write((Mobile)member);
      }
    }

    public override void Deserialize(GenericReader reader)
    {
      base.Deserialize(reader);

      int version = reader.ReadInt();

      m_keyid = reader.ReadDouble();
      m_createdate = reader.ReadDeltaTime();
      m_decaytime = reader.ReadTimeSpan();
      m_bossname = reader.ReadString();
      m_bosstype = reader.ReadString();
      m_bosslocation = reader.ReadPoint3D();
      m_teleportlocation = reader.ReadPoint3D();
      m_peerlessroom = reader.ReadRect2D();
      m_spawnmap = reader.ReadMap();
      m_maxkilltime = reader.ReadTimeSpan();
      m_maxloottime = reader.ReadTimeSpan();
      m_active = reader.ReadBool();
      m_spawndate = reader.ReadDeltaTime();
      m_originallocation = reader.ReadPoint3D();
      m_originalmap = reader.ReadMap();
      m_peerlessboss = reader.ReadMobile();
      m_ismainkey = reader.ReadBool();
      m_isreusable = reader.ReadBool();
      m_lastuser = reader.ReadMobile();
      // The party count written by Serialize.
      int size = reader.ReadInt();

      this.m_partycount = 0;
      this.m_party = new List<Mobile>();
      for (int i = 0; i < size; i++)
      {
        Mobile member = reader.ReadMobile();
        // Re-adding without teleport or rescaling also rebuilds the static table after a restart.
        this.AddPartyMember(member, false, false);
      }

      if (m_active)//if spawn is active, restart timer (remove reboot spawns)
      {
        m_Timer = new InternalTimer(this);
        m_Timer.Start();

        // The region is not saved, so an active key registers it again.
        this.m_region = new PeerlessRegion(this.bossname, spawnmap, this.peerlessroom);
        this.m_region.Register();
      }
      else
      {
        // An idle key that expired while the server was down is deleted right away.
        this.CheckDecay(null);
      }

      // Every loaded key gets an ExpireTimer; for active keys CheckDecay does nothing.
      new ExpireTimer(this).Start();
    }

    #region Global Stuff
    /// <summary>
    /// Shared by all keys; it maps each party member to itself so Contains tells whether a mobile
    /// is in any party. Only EjectParty removes entries.
    /// </summary>
    private static Hashtable m_Table = new Hashtable();
    #endregion

    #region ExpireTimer
    /// <summary>
    /// Ticks after one second, then every five, until it finds the key deleted. It checks decay
    /// against the mobile carrying the key, which is null on the ground so no message is sent, and
    /// refreshes properties so the seconds-left line updates.
    /// </summary>
    public class ExpireTimer : Timer
    {
      private basepeerlesskey Owner;

      public ExpireTimer(basepeerlesskey key)
        : base(TimeSpan.FromSeconds(1.0), TimeSpan.FromSeconds(5.0))
      {
        this.Owner = key;
        this.Priority = TimerPriority.OneMinute;
      }

      protected override void OnTick()
      {
        if (this.Owner.Deleted || this.Owner == null)
        {
          this.Stop();
          return;
        }

        this.Owner.CheckDecay(this.Owner.RootParentEntity as Mobile);
        this.Owner.InvalidateProperties();
      }
    }
    #endregion

    #region Internal Timer
    /// <summary>
    /// Ticks every 10 seconds after a 1-second start. Before the boss dies, it ejects the party
    /// once maxkilltime has passed since spawndate and warns every 10 minutes; after the death it
    /// ejects once maxloottime has passed. Either ending resets or deletes the key and stops the
    /// timer.
    /// </summary>
    public class InternalTimer : Timer
    {
      private basepeerlesskey m_key;
      /// <summary>
      /// Starts at the default DateTime, so the first tick with a live boss warns at once.
      /// </summary>
      private DateTime m_lastwarning;
      private DateTime m_deathdate;
      /// <summary>
      /// Once set it stays set, switching the timer from the kill-time check to the loot-time
      /// check.
      /// </summary>
      private bool died;

      public InternalTimer(basepeerlesskey key)
        : base(TimeSpan.FromSeconds(1.0), TimeSpan.FromSeconds(10.0))
      {
        this.m_key = key;
        this.Priority = TimerPriority.OneMinute;
      }

      protected override void OnTick()
      {
        if (m_key == null)
        {
          Console.WriteLine("Warning: Peerless key prematurely deleted.  Players may be stuck in peerless room.");
          this.Stop();
          return;
        }

        if (!died)
        {
          // A missing boss counts as dead, which also keeps the timeout branch from deleting a
          // null boss.
          if (this.m_key.peerlessboss == null || !this.m_key.peerlessboss.Alive)
          {
            died = true;
            this.m_deathdate = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            string bla = "";
            // A 10-minute loot time reads "10 minutes" and 1 hour 30 minutes reads "1 hour(s) and
            // 30 minutes"; seconds are dropped.
            if (this.m_key.m_maxloottime.Days > 0)
              bla = this.m_key.m_maxloottime.Days + " day(s) and ";
            if (this.m_key.m_maxloottime.Hours > 0)
              bla = bla + this.m_key.m_maxloottime.Hours + " hour(s) and ";
            bla = bla + this.m_key.m_maxloottime.Minutes + " minutes";
            sb.AppendFormat("The boss is now dead, you will be ejected in {0}", bla);
            SendPartyMessage(sb.ToString());
          }
        }

        if (((DateTime.Now - this.m_key.m_spawndate) > this.m_key.m_maxkilltime) && !this.died)//timeout, remove boss supplies and eject
        {
          SendPartyMessage("Time is up!");
          this.m_key.EjectParty();
          this.m_key.peerlessboss.Delete();
          this.m_key.resetkey();
          this.Stop();
        }
        if (((DateTime.Now - this.m_deathdate) > this.m_key.m_maxloottime) && this.died)
        {
          SendPartyMessage("Looting time is up!");
          this.m_key.EjectParty();
          if (this.m_key.peerlessboss != null && this.m_key.peerlessboss.Corpse != null)
            this.m_key.peerlessboss.Corpse.Delete();
          this.m_key.resetkey();
          this.Stop();
        }
        if (((DateTime.Now - this.m_lastwarning) > TimeSpan.FromMinutes(10.0)) && this.m_key.peerlessboss != null && !this.died)
        {
          this.m_lastwarning = DateTime.Now;
          StringBuilder sb = new StringBuilder();
          // With a 2-hour limit and 25 minutes gone, 1:35 remains and reads "1 hour(s) and 35
          // minutes".
          TimeSpan timeleft = (this.m_key.m_maxkilltime) - (DateTime.Now - this.m_key.m_spawndate);
          string somestr = "";
          if (timeleft.Days > 0)
            somestr = timeleft.Days + " day(s) and ";
          if (timeleft.Hours > 0)
            somestr = somestr + timeleft.Hours + " hour(s) and ";
          somestr = somestr + timeleft.Minutes + " minutes";

          sb.AppendFormat("You have {0} left to kill the boss!", somestr);
          this.m_key.SendPartyMessage(sb.ToString());
        }
      }

      private void SendPartyMessage(String Message)
      {
        this.m_key.SendPartyMessage(Message);
      }
    }
    #endregion
  }
}
