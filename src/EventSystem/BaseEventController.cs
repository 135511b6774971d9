/*
 * An abstract world item that runs one event at a time, moving through status 0 (idle), 1
 * (registration open) and 2 (running). Shared static state ties all controllers together:
 * AllEvents is the autostart pool, allmembers maps each joined mobile to its controller, and
 * ongoingevent with GlobalEventStarted marks the single active event. CheckEventsStart picks a due
 * controller and calls PreStartEvent, which opens registration and starts an EventTimer. That
 * timer drives OnRegistrationTick until the signup deadline, then StartEvent balances teams and
 * teleports registrants, and OnEventTick runs until StopEvent teleports them back, clears the
 * shared state and schedules the next autostart. Subclasses plug in through the On* hooks, the
 * Region* rules and the team settings, and serialization restores an interrupted event and
 * restarts its timer.
 */
using System;
using System.Collections.Generic;

using Server;
using Server.Mobiles;
using Server.Targeting;
using Server.Items;
using Server.Gumps;
using Server.Network;
using Server.Spells;
using Server.Spells.Chivalry;
using Server.Accounting;

namespace Server.EventSystem
{
   /// <summary>
   /// Subclasses set the team limits and tick rate and override the hooks; this base class owns
   /// registration, scheduling, teleporting and saving.
   /// </summary>
   public abstract class BaseEventController : Item
   {
   
      public override bool DisplayWeight
      {
         get { return false; }
      }
   
      /// <summary>
      /// Shared by every controller; holds those with Autostart on and is scanned in list order by
      /// CheckEventsStart.
      /// </summary>
      private static List<BaseEventController> AllEvents;
      /// <summary>
      /// A mobile stays in this map until it is unregistered, pruned or its event is cleared, and
      /// CanJoin refuses any mobile already present, so a mobile is in at most one event at a time.
      /// </summary>
      private static Dictionary<Mobile, BaseEventController> allmembers;
      /// <summary>
      /// The controller that is in registration or running, set by SetCurEvent and cleared by
      /// UnSetCurEvent.
      /// </summary>
      private static BaseEventController ongoingevent;
      /// <summary>
      /// Kept in step with allmembers by RegisterMobile, UnRegisterMobile, ValidateRegisteredMobs
      /// and UnSetCurEvent.
      /// </summary>
      private List<Mobile> RegisteredMobs;
      
      /// <summary>
      /// EventTimer dispatches on this value and stops itself for any value other than 1 or 2.
      /// </summary>
      private int m_EventStatus;
      private int m_MinMembers;
      private int m_Teams;
      private int m_MembersPerTeam;
      private int m_runrepeats;
      private DateTime m_nextautostart;
      private bool m_autostart;
      private string m_EventName = "new event";
      private string m_EventDesc = "new event";
      private int m_SignupMinutes = 35;
      private TimeSpan m_autostartinterval = TimeSpan.FromHours(16);
      private Map m_TeleportStartMap;
      private Point3D m_TeleportStartLoc;
      private Map m_TeleportStopMap = Map.Felucca;
      private Point3D m_TeleportStopLoc = new Point3D(5200, 1202, 7);
      private bool m_allowmount;
      
      private int m_RanTimes;  //tells me how many times we've repeated..
      
      private DateTime starttime;  //the time at which the event will start
      /// <summary>
      /// StopEvent resets this to the default DateTime, so the first registration tick of the next
      /// run broadcasts at once.
      /// </summary>
      private DateTime lastwarning;  //the last warning message
      
      private static bool GlobalEventStarted = false;  //a global boolean that is set to true until the event has stopped
      
      /// <summary>
      /// AddToGlobalEventList and RemoveFromGlobalEventList also create the list lazily if it is
      /// still null.
      /// </summary>
      public static void Initialize()
      {
         if (AllEvents == null)
         {
            AllEvents = new List<BaseEventController>();
         }
      }
      
      /// <summary>
      /// With the defaults of 1 and 1, the TeamsAmt setter always stores 1; both must be 0 for
      /// MembersPerTeam to be settable.
      /// </summary>
      public virtual int m_MinTeams{ get { return 1; } }
      public virtual int m_MaxTeams{ get { return 1; } }
      public virtual bool RunAutoTeamBalance { get { return true; } }
      /// <summary>
      /// Read once when an EventTimer is built, so a running timer keeps the interval it started
      /// with.
      /// </summary>
      public virtual TimeSpan TickInterval { get { return TimeSpan.FromSeconds(1); } }
      
      [CommandProperty(AccessLevel.GameMaster)]
      public int EventStatus{ get {return m_EventStatus;} }

      [CommandProperty(AccessLevel.GameMaster)]
      public int MinMembers
      { get{
            // Returns the larger of the team count and the stored minimum, e.g. 4 teams with a
            // minimum of 2 gives 4, so each team can get at least one member.
            if (TeamsAmt >= m_MinMembers) { return TeamsAmt; }
            return m_MinMembers; }
        set{ m_MinMembers = value; Modify(); } }
         
      [CommandProperty(AccessLevel.GameMaster)]
      public int TeamsAmt { get{ return m_Teams; } 
                            // Clamped to the subclass range, e.g. setting 5 with a range of 1 to 1
                            // stores 1; a stored 0 makes AutoTeamBalance work out the team count
                            // from MembersPerTeam.
                            set{ m_Teams = value;
                            if (m_Teams > m_MaxTeams) { m_Teams = m_MaxTeams; }
                            else if (m_Teams < m_MinTeams) { m_Teams = m_MinTeams; }
                            Modify(); } }
      
      [CommandProperty(AccessLevel.GameMaster)]
      public int MembersPerTeam { get{ return m_MembersPerTeam; }
                                  // Ignored unless the subclass allows zero teams; when accepted
                                  // it also zeroes the team count so balancing uses the per-team
                                  // size.
                                  set{ if (m_MinTeams == 0 && m_MaxTeams == 0) {
                                          m_MembersPerTeam = value; m_Teams = 0; Modify(); } } }
      
      [CommandProperty(AccessLevel.GameMaster)]
      public string EventName { get{ return m_EventName; } set{ m_EventName = value; Modify();} }
      
      [CommandProperty(AccessLevel.GameMaster)]
      public string EventDesc { get{ return m_EventDesc; } set{ m_EventDesc = value; Modify();} }
      
      [CommandProperty(AccessLevel.GameMaster)]
      public int SignupMinutes { get{ return m_SignupMinutes; } set{ m_SignupMinutes = value; Modify();} }
      
      [CommandProperty(AccessLevel.GameMaster)]
      public int SignupMinutesLeft { get{ return (int)starttime.Subtract(DateTime.Now).TotalMinutes; } }
      
      [CommandProperty(AccessLevel.GameMaster)]
      public int RunRepeats
        { get{ return m_runrepeats; } set{ m_runrepeats = value; Modify(); } }
        
      [CommandProperty(AccessLevel.GameMaster)]
      public DateTime NextAutoStart
        { get{ return m_nextautostart; } set{ m_nextautostart = value; Modify(); } }
        
      [CommandProperty(AccessLevel.GameMaster)]
      public TimeSpan AutoStartInterval
        { get{ return m_autostartinterval; } set{ m_autostartinterval = value; Modify(); } }
        
      [CommandProperty(AccessLevel.GameMaster)]
      public bool Autostart
        {
           get{ return m_autostart; }
           set
           {
              // The change guard stops a repeated true from adding this controller to the pool
              // twice, since the list accepts duplicates.
              if (m_autostart != value){
                 m_autostart = value;
                 if (value){
                 
                    // The first start falls at a random second within one interval, e.g. anywhere
                    // from 0 to 57599 seconds for 16 hours, so controllers enabled together do not
                    // all fall due at once.
                    NextAutoStart = DateTime.Now + TimeSpan.FromSeconds(Utility.Random((int)AutoStartInterval.TotalSeconds));
                    AddToGlobalEventList(true);
                    
                 }else{
                    RemoveFromGlobalEventList(true);
                 }
              }
           }
        }
      
      [CommandProperty(AccessLevel.GameMaster)]
      public Map TeleportStartMap
        { get{ return m_TeleportStartMap; } set{ m_TeleportStartMap = value; Modify(); } }
      
      [CommandProperty(AccessLevel.GameMaster)]
      public Point3D TeleportStartLoc
        { get{ return m_TeleportStartLoc; } set{ m_TeleportStartLoc = value; Modify(); } }
      
      [CommandProperty(AccessLevel.GameMaster)]
      public Map TeleportStopMap
        { get{ return m_TeleportStopMap; } set{ m_TeleportStopMap = value; Modify(); } }
      
      [CommandProperty(AccessLevel.GameMaster)]
      public Point3D TeleportStopLoc
        { get{ return m_TeleportStopLoc; } set{ m_TeleportStopLoc = value; Modify(); } }
        
      [CommandProperty(AccessLevel.GameMaster)]
      public bool AllowMount
        { get{ return m_allowmount; } set{ m_allowmount = value; Modify(); } }
        
      [CommandProperty(AccessLevel.GameMaster)]
      public int RanTimes
        { get{ return m_RanTimes; } set{ m_RanTimes = value; Modify(); } }
      
      public override string DefaultName { get { return "Event Controller"; } }
      
      
      
      private void InitArrays()
      {
         // The serial constructor does not call this, so Deserialize calls it before it reads any
         // registrants.
         if (RegisteredMobs == null) { RegisteredMobs = new List<Mobile>(); }
           
         if (allmembers == null) { allmembers = new Dictionary<Mobile, BaseEventController>(); }
      
      }
   
      public BaseEventController() : base(3804)
      {
      
         Movable = false;
         Visible = false;
         
         m_nextautostart = DateTime.Now + TimeSpan.FromHours(1);//crappy start to prevent server startup from auto-starting anything!
         
         InitArrays();
         
      }
      
      /// <summary>
      /// Prunes null or deleted mobiles from this controller's list only; ValidateRegisteredMobs
      /// also removes them from allmembers. It gathers them first because removing inside the
      /// foreach would throw.
      /// </summary>
      private void ArrayDefrag()
      {
         Debugger.Write("event", "{0} ArrayDefrag()", this);
         List<Mobile> ToDelete = new List<Mobile>();
         foreach(Mobile p in RegisteredMobs){
            if (p == null || p.Deleted){
               ToDelete.Add(p);
            }
         }
         foreach (Mobile pp in ToDelete){ RegisteredMobs.Remove(pp); }
         ToDelete.Clear();//death tele timers take care of themselves! (they call unregister at teleport which also shortens the list
      }
      
      public List<Mobile> GetRegisteredMobs()
      {
         return RegisteredMobs;
      }
      
      /// <summary>
      /// Only mobiles within 5 tiles and in line of sight get the gump.
      /// </summary>
      public override void OnDoubleClick(Mobile m)
      {
         if (m.InRange(this, 5) && m.InLOS(this)){
            m.SendGump(new RegisteredGump(this, m, 0));
         }
      }
      
      public override void Delete()
      {
         // While autostart is on or an event is active, the call does nothing and the item stays
         // in the world.
         if (!Autostart && EventStatus == 0){
            RemoveFromGlobalEventList(true);
            base.Delete();
         }
      }
      
      public void ConsoleDebug(string data)
      {
         Debugger.Write("event", "AutoEvent[{0}] {1}", new object[] { EventName, data });
      }
      
      /// <summary>
      /// Walks every connected client; with eventmembersonly set, only this controller's
      /// registrants get the message, sent in hue 53.
      /// </summary>
      public void EventBroadcast(string message, bool eventmembersonly)
      {
         Debugger.Write("eventbroadcast", "{0} broadcast: {1} {2}", new object[]{this, message, eventmembersonly});
         
         for (int i = 0; i < NetState.Instances.Count; ++i)
			{
            Mobile mob = NetState.Instances[i].Mobile;
            
            if (mob != null){ 
               if (eventmembersonly){
                  if (RegisteredMobs.Contains(mob)){
                     mob.SendMessage(53, message);
                  }
               }else{
                  mob.SendMessage(53, message);
               }
            }
			}
      }
      
      
      public bool CanJoin(Mobile mob, bool showmsg)
      {
      
         // Staff are refused silently whatever showmsg says.
         if (mob.AccessLevel > AccessLevel.Player) { return false; } //gms cant participate in events
      
         string errormsg = "";
         
         // The first failing check wins: registration must be open, the mobile must not be in any
         // event, and it must not be customizing a house.
         if (EventStatus != 1){ errormsg = "Registration is closed for this event"; }
         else if (allmembers != null && allmembers.ContainsKey(mob)){ errormsg = "You are already joined to an event"; }
         else if (mob is PlayerMobile && ((PlayerMobile)mob).DesignContext != null ){ errormsg = "You cannot join an event while in house customization mode"; }
         
         if (errormsg != ""){
            if (showmsg) { mob.SendMessage(errormsg); }
            return false;
         }
         
         return true;
      }
      
      private static void SetCurEvent(BaseEventController theevent)
      {
         GlobalEventStarted = true;
         ongoingevent = theevent;
      }
      
      /// <summary>
      /// Clears the team, hue and allmembers entry of every registrant of the active event and
      /// empties its list; it does not touch m_EventStatus, which callers set themselves.
      /// </summary>
      private static void UnSetCurEvent()
      {
         GlobalEventStarted = false;
         if (ongoingevent != null){
            foreach (Mobile pp in ongoingevent.RegisteredMobs){
               allmembers.Remove(pp);
               pp.SolidHueOverride = -1;
               pp.Team = 0;
            }
            ongoingevent.RegisteredMobs.Clear();
            ongoingevent = null;
         }
      }
      
      public static BaseEventController GetCurEvent()
      {
         return ongoingevent;
      }
      
      public static bool IsInAnEvent(Mobile m)
      {
         if (allmembers == null) { return false; }
         return allmembers.ContainsKey(m);
      }
      
      
      /// <summary>
      /// Clamps the bounds to min &gt;= 1 and max &gt;= min, then picks a whole number of minutes
      /// from min to max inclusive, e.g. (30, 60) gives Utility.Random(31) + 30, so 30 to 60.
      /// </summary>
      public void PostPone(int min, int max)
      {
         if (min < 1) { min = 1; }
         if (max < min) { max = min; }
         
         Modify();
         
         int delay = min + Utility.Random(max - min + 1);
         ConsoleDebug(String.Format("Postponed for {0} minutes", delay));
         NextAutoStart = DateTime.Now + TimeSpan.FromMinutes(delay);
      }
      
      public void PreStartEvent()
      {
         // Only one event may hold the global slot at a time.
         if (GlobalEventStarted) { return; }
         
         Modify();
         
         // Status must be 1 before the headcount because CanJoin rejects everyone while
         // registration is closed.
         m_EventStatus = 1;
         SetCurEvent(this);
         
         
         // This only counts mobiles that could join; none of them are registered here.
         List<Mobile> mobsonline = new List<Mobile>();
         List<NetState> states = NetState.Instances;
         for (int i = 0; i < states.Count; ++i){
            NetState state = states[i];
            Mobile otherp = state.Mobile;
            if (otherp != null && CanJoin(otherp, false)){
               mobsonline.Add(otherp);
            }
         }
         
         // On a failed start, registration closes, the repeat count resets and a retry is set
         // between 1 and 1 + interval minutes, e.g. 1 to 961 minutes for 16 hours.
         if (mobsonline.Count < MinMembers){
            ConsoleDebug("Attempted to start. Not enough users. ");
            m_EventStatus = 0;
            RanTimes = 0;
            UnSetCurEvent();
            PostPone(1, 1 + (int)AutoStartInterval.TotalMinutes);
            return;
         }

         // A repeat run gets a fixed 5-minute signup, and a first run gets SignupMinutes.
         starttime = DateTime.Now + TimeSpan.FromMinutes(RanTimes > 0 ? 5 : SignupMinutes);
            
         for (int i = 0; i < mobsonline.Count; ++i){
            if (mobsonline[i] is PlayerMobile){
               PlayerMobile pmob = (PlayerMobile)mobsonline[i];
               pmob.SendGump(new eventsystemgump(this));
            }
         }
         
         ConsoleDebug("Registration opened");
         
         // The timer fires at once and then every TickInterval until the status returns to 0.
         new EventTimer(this).Start();
         
         OnPreStart();
      }
      
      protected virtual void OnPreStart()
      {
      }
      
      /// <summary>
      /// Reached from OnRegistrationTick once the signup deadline passes; it prunes registrants
      /// before deciding whether to go ahead.
      /// </summary>
      protected void StartEvent()
      {
         Modify();
         
         if (ValidateRegisteredMobs() == false){
            EventBroadcast(String.Format("Not enough players have registered for event \"{0}\".  It has been cancelled.", EventName), false);
            m_EventStatus = 0;
            UnSetCurEvent();
            ConsoleDebug("Not enough people registered, cancelling");
            
            RanTimes = RunRepeats;
            RanTimes = 0;
            // A cancelled run waits a full interval rather than repeating.
            NextAutoStart = DateTime.Now + AutoStartInterval; //figure the next time we're supposed to start automatically
            return;
         }else{
            // With status 2, EventTimer switches to OnEventTick and DeathTeleportTimer agrees to
            // move mobiles.
            m_EventStatus = 2;
         }
         
         // Teams and hues are set before the teleport and before OnStartEvent runs.
         if (RunAutoTeamBalance) { AutoTeamBalance(); }
         
         ConsoleDebug("Event started");
         EventBroadcast(String.Format("The event \"{0}\" has started!", EventName), true);
         
         TeleportStart();
         
         OnStartEvent();
      }
      
      protected virtual void OnStartEvent()
      {
      }
      
      public void StopEvent()
      {
         Modify();
         
         ConsoleDebug("Event ended");
         EventBroadcast(String.Format("The event \"{0}\" has ended.", EventName), true);
         
         // Repeats run while RanTimes is below RunRepeats. With RunRepeats 2, RanTimes goes 0 to
         // 1, 1 to 2, then resets at 2, so the event runs three times before waiting a full
         // interval.
         if (RanTimes >= RunRepeats){
            NextAutoStart = DateTime.Now + AutoStartInterval; //figure the next time we're supposed to start automatically
            RanTimes = 0; //reset to 0
         }else{ //otherwise, repeat the auto start asap
            NextAutoStart = DateTime.Now + TimeSpan.FromMinutes(1);
            RanTimes++;
         }
         
         // Only a running event sends people back; it must come before UnSetCurEvent, which
         // empties RegisteredMobs.
         if (m_EventStatus == 2) { TeleportStop(); }
         UnSetCurEvent();
         OnStopEvent();           
         // Reset after OnStopEvent, so overrides still see whether the event was registering or
         // running.
         m_EventStatus = 0;
         lastwarning = new DateTime();
      }
      
      protected virtual void OnStopEvent()
      {
      }
      
      
      
      public void MoveMobile(Mobile m, Point3D locp3d, Map locmap)
      {
          // Moved mobiles are always unhidden.
          m.Hidden = false;

			// A disconnected player is parked on the internal map with a logout location, so they
			// appear at the destination when they next log in.
			if (m.NetState != null || m is BaseCreature)
				m.MoveToWorld(locp3d, locmap);
			else//if the mobile is disconnected, then clear their X,Y,Z information and set the map to internal
         {
				m.Map = Map.Internal;
				m.LogoutLocation = locp3d;
				m.LogoutMap = locmap;
			}
      }
      
      public void TeleportStart()
      {
         // Each registrant is moved, dismounted unless mounts are allowed, and has its pets
         // stabled if it is a player.
         foreach(Mobile m in RegisteredMobs){
            StartTeleportMobile(m);
            if (!AllowMount){ m.Dismount(); }
            if (m is PlayerMobile){ ((PlayerMobile)m).StableAllPets(true); }      
         }
      }
      
      public virtual void StartTeleportMobile(Mobile mob)
      {
         // A zero location means no start point is set, so the mobile stays where it is.
         if (TeleportStartLoc == Point3D.Zero) { return; }
         MoveMobile(mob, TeleportStartLoc, TeleportStartMap);
      }

      public void TeleportStop()
      {
         foreach(Mobile m in RegisteredMobs){
            StopTeleportMobile(m);
            // Each returned mobile is also taken out of war mode.
            m.Warmode = false;
         }
      }
      
      public virtual void StopTeleportMobile(Mobile mob)
      {
         if (TeleportStopLoc == Point3D.Zero) { return; }
         MoveMobile(mob, TeleportStopLoc, TeleportStopMap);
      }
      
      /// <summary>
      /// Removes the mobile from both collections and clears its hue; its Team is left as it is. It
      /// is sent to the stop location only if it stands in a CustomRegion bound to this controller.
      /// </summary>
      public void UnRegisterMobile(Mobile mob)
      {
         if (RegisteredMobs.Contains(mob)) { RegisteredMobs.Remove(mob); }
         if (allmembers.ContainsKey(mob)) { allmembers.Remove(mob); }
         
         mob.SolidHueOverride = -1;
         
         if (mob.Region != null && mob.Region is Server.Regions.CustomRegion && ((Server.Regions.CustomRegion)mob.Region).CurEventControlStone == this)
         {
            StopTeleportMobile(mob);
         }
      }
      
      public bool RegisterMobile(Mobile mob)
      {
      
         // CanJoin sends its reason to the mobile on refusal; the adds below skip entries that
         // already exist, and OnRegister runs only on success.
         if (!CanJoin(mob, true)){ return false; }
      
         if (!RegisteredMobs.Contains(mob)) { RegisteredMobs.Add(mob); }
         if (!allmembers.ContainsKey(mob)) { allmembers.Add(mob, this); }
         OnRegister(mob);
      
         return true;
      }
      
      protected virtual void OnRegister(Mobile mob)
      {
      }
      
      /// <summary>
      /// Drops null, deleted and disconnected player registrants, keeping offline creatures, and
      /// returns whether enough remain, e.g. minimum 3 with 4 registered and one logged out gives 3
      /// &gt;= 3, true.
      /// </summary>
      public bool ValidateRegisteredMobs()
      {
         ArrayDefrag();
      
         List<Mobile> ToDelete = new List<Mobile>();
         
         
         
         foreach(Mobile p in RegisteredMobs){
            if (p == null || ((p.NetState == null) && (p is PlayerMobile)) || p.Deleted){
               ToDelete.Add(p);
            }
         }
         
         // Dictionary.Remove throws on a null key, hence the check.
         foreach (Mobile p in ToDelete){ RegisteredMobs.Remove(p); if (p != null) { allmembers.Remove(p); } }
         ToDelete.Clear();
         
         return RegisteredMobs.Count >= MinMembers;
      }
      
      protected virtual void OnEventTick()
      {
      }
      
      /// <summary>
      /// Minutes between reminders shrink as the start nears: under 1 minute left gives 1, under 10
      /// gives 5, under 30 gives 10, under 60 gives 50, and otherwise 180. For example, 25 minutes
      /// left gives a 10-minute gap.
      /// </summary>
      private int GetNextWarningDelay()
      {
         if (starttime < DateTime.Now + TimeSpan.FromMinutes(1)){
            return 1;
         }else if (starttime < DateTime.Now + TimeSpan.FromMinutes(10)){
            return 5;
         }else if (starttime < DateTime.Now + TimeSpan.FromMinutes(30)){
            return 10;
         }else if (starttime < DateTime.Now + TimeSpan.FromHours(1)){
            return 50;
         }
         return 180;
      }
      
      protected void OnRegistrationTick()
      {
         // After StartEvent the status changes, so later ticks go to OnEventTick instead.
         if (DateTime.Now > starttime) { StartEvent(); return; }
         
         // Because lastwarning starts at the default DateTime, the first tick after registration
         // opens always broadcasts.
         if (DateTime.Now > lastwarning + TimeSpan.FromMinutes(GetNextWarningDelay()))
         {
            EventBroadcast(string.Format("Registration has opened for \"{0}\".  You have {1} minutes to register.  Type [event to register if you have not already.  You will be teleported once the event starts.", EventName, SignupMinutesLeft), false);
            lastwarning = DateTime.Now;
         }
      }
      
      /// <summary>
      /// Default region rules: damage is allowed, resurrection is refused and death goes ahead;
      /// subclasses override them.
      /// </summary>
      public virtual bool RegionOnDamage(Mobile m, ref int damage)
      {
         return true;
      }
      
      public virtual bool RegionOnResurrect(Mobile m)
      {
         return false;
      }
      
      public virtual bool RegionOnBeforeDeath(Mobile m)
      {
         return true;
      }
      
      public virtual bool RegionAllowBeneficial(Mobile from, Mobile target)
      {
         // Unteamed players can never be helped. Team 1 helping team 1 returns true, and team 1
         // helping team 2 returns false.
         if (target is PlayerMobile && target.Team == 0){ return false; }
         return ((from.Team == target.Team && from.Team != 0) || (from is BaseCreature && from.Team == 0)); //pets of mobs outside the event are ignored
      }

      public virtual bool RegionAllowHarmful(Mobile from, Mobile target)
      {
         if (target is PlayerMobile && target.Team == 0){ return false; }
         // The mirror of the beneficial rule: team 1 may harm team 2 or an unteamed creature, and
         // a creature on team 0 may harm anyone except an unteamed player.
         return ((from.Team != target.Team && from.Team != 0) || (from is BaseCreature && from.Team == 0));
      }
      
      public virtual bool RegionOnDoubleClick(Mobile m, object o)
      {
         // Unteamed players may only use gmhat items and doors; staff are never restricted.
         if (m.Team == 0 && m.AccessLevel == AccessLevel.Player){
            if (o is gmhat || o is BaseDoor) { return true; }
            m.SendMessage("You are not part of this event and cannot do that!");
            return false;
         }
         return true;
      }
      
      public virtual bool RegionOnSkillUse(Mobile m, int skill)
      {
         if (m.Team == 0 && m.AccessLevel == AccessLevel.Player){
            m.SendMessage("You are not part of this event and cannot do that!");
            return false;
         }
         return true;
      }
      
      public virtual bool RegionOnBeginSpellCast(Mobile m, ISpell s)
      {
         if (m.Team == 0 && m.AccessLevel == AccessLevel.Player){
            m.SendMessage("You are not part of this event and cannot do that!");
            return false;
         }
         
         return true;
      }
      
      /// <summary>
      /// -1 means no hue override, the same value UnSetCurEvent and UnRegisterMobile use to clear
      /// hues.
      /// </summary>
      public virtual int GetTeamHueOverride(int teamnum)
      {
         return -1;
      }
      
      public virtual string GetTeamName(int teamnum)
      {
         return string.Format("Team {0}", teamnum);
      }
      
      /// <summary>
      /// Assigns teams round robin in registration order. For example, with team count 0,
      /// MembersPerTeam 3 and 7 registrants, there are 7 / 3 = 2 teams, giving 1, 2, 1, 2, 1, 2, 1.
      /// With fewer registrants than the team size the count is 0, the wrap resets curteam every
      /// step, and everyone gets team 1.
      /// </summary>
      public void AutoTeamBalance()
      {
         int ToTeams = TeamsAmt;
         int membersperteam = MembersPerTeam; if (membersperteam < 1) { membersperteam = 1; }
         
         if (ToTeams == 0) {
            int tot = RegisteredMobs.Count;
            // The integer division truncates before Floor is applied.
            ToTeams = (int)Math.Floor((double)(tot/membersperteam));
         }
         
         int curteam = 0;
         
         foreach (Mobile m in RegisteredMobs){
            m.Team = curteam + 1;
            m.SolidHueOverride = GetTeamHueOverride(curteam + 1);
            
            curteam++;
            if (curteam >= ToTeams) { curteam = 0;}
         }
      }
      
      /// <summary>
      /// Scans the pool in order. A due controller becomes the candidate unless another event holds
      /// the slot, in which case it is postponed 30 to 60 minutes, and a later due controller
      /// replaces an earlier one. An autostart controller with RanTimes above 0 ends the scan: it
      /// starts if it is the candidate, and otherwise nothing starts this pass. Each call starts at
      /// most one event.
      /// </summary>
      public static void CheckEventsStart()
      {
         BaseEventController runnext = null;
         
         Debugger.Write("event", "Checking if an event should start...");
         foreach (BaseEventController e in AllEvents)
         {
            Debugger.Write("event", "Checking: {0} {1}", e, e.EventName);
            if (e.Deleted || e == null){
               Debugger.Write("event", "{0} Deleted, skippng", e);
            }else{
            
               if (e.NextAutoStart <= DateTime.Now){
            
                  if (GlobalEventStarted && e != ongoingevent)
                  {
                     Debugger.Write("event", "{0} event already started, postponing...", e);
                     e.PostPone(30, 60); //is there another event waiting? if so, do this later
                  
                  }else{
                     Debugger.Write("event", "{0} set to start", e);
                     runnext = e;
                  }
               }

               if (e.RanTimes != 0 && e.Autostart) //hack to bypass having to do timespans/datetimesspans..
               {
                  Debugger.Write("event", "{0} rantimes not 0, this one will have to start next", e);
                  if (runnext == e) { break; }
                  runnext = null;
                  break;
               }
            
            }
         }
         
         if (runnext != null){ runnext.PreStartEvent(); }
         
      }
      
      public void AddToGlobalEventList(bool showdebug)
      {
         if (AllEvents == null) { AllEvents = new List<BaseEventController>(); }
         // This appends without checking membership; the Autostart setter's change guard keeps one
         // entry per controller.
         AllEvents.Add(this);
         if (showdebug) { ConsoleDebug("Added to auto event pool"); }
      }
      
      public void RemoveFromGlobalEventList(bool showdebug)
      {
         if (AllEvents == null) { AllEvents = new List<BaseEventController>(); }
         AllEvents.Remove(this);
         if (showdebug) { ConsoleDebug("Removed from auto event pool"); }
      }
      
      public BaseEventController(Serial serial) : base(serial)
      {
      }
      
      public override void Serialize(GenericWriter writer)
      {
         base.Serialize(writer);
         
         // Field order below must match Deserialize exactly; version 1 added MembersPerTeam at the
         // end of the fixed fields.
         writer.Write(1); //version
         
         // Pruning first keeps null or deleted mobiles out of the saved list.
         ArrayDefrag();
         
         writer.Write(m_EventStatus);
         writer.Write(m_MinMembers);
         writer.Write(m_Teams);
         writer.Write(m_EventName);
         writer.Write(m_EventDesc);
         writer.Write(m_SignupMinutes);
         writer.Write(m_runrepeats);
         writer.WriteDeltaTime(m_nextautostart);
         writer.Write(m_autostartinterval);
         writer.Write(starttime);
         writer.Write(RanTimes);
         writer.Write(m_autostart);
         writer.Write(m_TeleportStartMap);
         writer.Write(m_TeleportStartLoc);
         writer.Write(m_TeleportStopMap);
         writer.Write(m_TeleportStopLoc);
         writer.Write(m_allowmount);
         writer.Write(m_MembersPerTeam);
         
         // Registrants are written as a count followed by each mobile.
         writer.Write(RegisteredMobs.Count);
         foreach (Mobile m in RegisteredMobs){
            writer.Write(m);
         }
      }
      
      public override void Deserialize(GenericReader reader)
      {
         base.Deserialize(reader);
         
         int version = reader.ReadInt();
         
         InitArrays();
         
         m_EventStatus = reader.ReadInt();
         m_MinMembers = reader.ReadInt();
         m_Teams = reader.ReadInt();
         m_EventName = reader.ReadString();
         m_EventDesc = reader.ReadString();
         m_SignupMinutes = reader.ReadInt();
         m_runrepeats = reader.ReadInt();
         // After a load the next autostart is pushed 10 minutes past the saved time.
         m_nextautostart = reader.ReadDeltaTime() + TimeSpan.FromMinutes(10);
         m_autostartinterval = reader.ReadTimeSpan();
         starttime = reader.ReadDateTime();
         RanTimes = reader.ReadInt();
         m_autostart = reader.ReadBool();
         TeleportStartMap = reader.ReadMap();
         TeleportStartLoc = reader.ReadPoint3D();
         TeleportStopMap = reader.ReadMap();
         TeleportStopLoc = reader.ReadPoint3D();
         m_allowmount = reader.ReadBool();
         
         // Version 0 saves have no MembersPerTeam, so it stays 0.
         if (version >= 1){
            m_MembersPerTeam = reader.ReadInt();
         }
         
         int count = reader.ReadInt();
         for (int i = 0; i < count; ++i){
            Mobile m = reader.ReadMobile();
            RegisteredMobs.Add(m);
            // Each loaded registrant rejoins the shared map, pointing at this controller.
            allmembers.Add(m, this);
            // A running event reapplies team hues from each mobile's saved Team.
            if (EventStatus == 2){
               m.SolidHueOverride = GetTeamHueOverride(m.Team);
            }
         }
         
         if (EventStatus == 1){
            // An interrupted registration gets a fresh window of at least 10 minutes, e.g. 35
            // stays 35 and 5 becomes 10.
            starttime = DateTime.Now + TimeSpan.FromMinutes(Math.Max(10, SignupMinutes));
         }
         
         // Any active event reclaims the global slot and restarts its timer.
         if (m_EventStatus > 0){
            SetCurEvent(this);
            new EventTimer(this).Start();
         }
         
         if (m_autostart){
            AddToGlobalEventList(false);
         }
      }
   
      /// <summary>
      /// Repeating timer with no initial delay. It dispatches on the owner's status, stops itself
      /// once the owner is idle, and calls Modify on every tick.
      /// </summary>
      public class EventTimer : Timer
      {
         private BaseEventController owner;
         
         public EventTimer(BaseEventController powner) : base(TimeSpan.FromSeconds(0), powner.TickInterval)
			{
				Priority = ComputePriority(powner.TickInterval);
            
            this.owner = powner;
			}
         
         protected override void OnTick()
         {
            Debugger.Write("event", "{0} EventTimer tick status {1}", owner, owner.EventStatus);
            if (owner.EventStatus == 1){
               owner.OnRegistrationTick();
            }else if (owner.EventStatus == 2){
               owner.OnEventTick();
            }else{
               Stop();
            }
            
            owner.Modify();
            
         }

      }
      
      
      /// <summary>
      /// A one-shot timer that freezes the mobile when created. After teledelay seconds it
      /// unfreezes it and, if the owner is still running, moves, resurrects, uncurses and cures it,
      /// with full stats optionally restored.
      /// </summary>
      public class DeathTeleportTimer : Timer
      {
         private BaseEventController owner;
         private Mobile totele;
         private Point3D location;
         private Map map;
         private bool regenstats;
         
         
         public DeathTeleportTimer(BaseEventController powner, Mobile ptotele, Point3D plocation, Map pmap, int teledelay, bool pregenstats) : base(TimeSpan.FromSeconds(teledelay))
         {
            Priority = TimerPriority.OneSecond; //were already in our own thread so this wont cause a lag
            
            this.owner = powner;
            this.totele = ptotele;
            this.location = plocation;
            this.map = pmap;
            this.regenstats = pregenstats;
            
            totele.Frozen = true;
            
            // No countdown message is sent for a delay of 1 second or less.
            if (teledelay > 1)
               totele.SendMessage("You will respawn in {0} seconds.", teledelay);
         }
         
         public DeathTeleportTimer(BaseEventController powner, Mobile ptotele, Point3D plocation, Map pmap, int teledelay) : this(powner, ptotele, plocation, pmap, teledelay, false) {
         }

         protected override void OnTick()
         {
            // Unfreezing comes before the status check, so the mobile is freed even if the event
            // has ended.
            totele.Frozen = false;
            totele.IsFakeDead = false;
            
            if (owner != null && owner.EventStatus == 2){
               Debugger.Write("event", "{0} DeathTeleportTimer.OnTick() for {1}", owner, totele);
               
               owner.MoveMobile(totele, location, map);
               totele.Resurrect();
               RemoveCurseSpell.RemoveCurses(totele);
               totele.Poison = null;
               
               if (regenstats){ 
                  Debugger.Write("event", "{0} DeathTeleportTimer.OnTick() replenishing stats for {1}", owner, totele);
                  totele.HitsPerc = 100;
                  totele.ManaPerc = 100;
                  totele.StamPerc = 100;
               }
            }else{
               Stop();
            }
         }

      }
   }
}
