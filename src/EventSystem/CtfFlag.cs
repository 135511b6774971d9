/*
 * Implements a team's flag and follows it through being taken, dropped, returned and captured.
 * Walking onto an enemy flag takes it into the player's two-handed layer, after clearing polymorph
 * forms, gumps, spell, target and held weapons. Walking onto your own team's flag away from home
 * sends it back. While the flag is away, a FlagTimer polls TimerTick every two seconds. It returns
 * the flag when it has lain dropped too long, been held too long, its holder has no connection, or
 * the event is not started, and it stops once the flag is home. Notices and scoring go through the
 * base's controller.
 */
#region References
using System;

using Server.ContextMenus;
using Server.Mobiles;
using Server.Network;
using Server.Spells;
using Server.Spells.Fourth;
using Server.Spells.Seventh;
using Server.Targeting;
#endregion

namespace Server.EventSystem
{
    public class CtfFlag : Item
    {
        /// <summary>
        /// The base this flag belongs to; its Team is the flag's owner and its Controller the
        /// event, and most actions here do nothing without both.
        /// </summary>
        private CtfFlagBase m_Base;
        private FlagTimer timer;
        /// <summary>
        /// Time of the last drop, which starts the drop timeout; it is not saved, so after a load
        /// it holds DateTime's default.
        /// </summary>
        private DateTime lastdrop;
        /// <summary>
        /// Time the flag was last taken from its base. Picking it up from the ground later leaves
        /// this unchanged, so the hold limit counts from the first take.
        /// </summary>
        private DateTime lasttake;

        [CommandProperty(AccessLevel.GameMaster)]
        public CtfFlagBase Base
        {
            get => m_Base;
            set
            {
                m_Base = value;
                Modify();
            }
        }

        [CommandProperty(AccessLevel.GameMaster)]
        public int OwnerTeam
        {
            get
            {
                if (Base == null)
                    return 0;
                return Base.Team;
            }
        }

        [Constructable]
        public CtfFlag() : base(0x0A12)
        {
            Name = "Torch";
            Movable = false;
            Layer = Layer.TwoHanded;
        }

        /// <summary>
        /// Sends every flag linked to a controller back to its base without a broadcast, so flags
        /// saved in hands or on the ground start at home.
        /// </summary>
        public static void Initialize()
        {
            foreach (Item i in World.Items.Values)
            {
                if (i is CtfFlag)
                {
                    CtfFlag f = (CtfFlag)i;
                    if (f.Base != null && f.Base.Controller != null)
                        f.ReturnToBase(false, null);
                }
            }
        }

        /// <summary>
        /// Runs TimerTick first so the timer runs and the event state is checked. If that already
        /// sent the flag home, it is no longer on a mobile and is not moved. Otherwise it lands at
        /// the holder's feet and the drop timeout starts.
        /// </summary>
        public void DropToGround()
        {
            TimerTick();

            if (RootParentEntity != null && RootParentEntity is Mobile)
            {
                Mobile holder = ((Mobile)RootParentEntity);
                MoveToWorld(holder.Location, holder.Map);
                lastdrop = DateTime.Now;
            }
        }

        /// <summary>
        /// Counts as home only when lying in the world at the base's X and Y; Z and map are not
        /// compared.
        /// </summary>
        public bool IsOnBase()
        {
            if (RootParentEntity == null && X == Base.X && Y == Base.Y)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Does nothing without a controller or when the flag is already home, so repeated calls
        /// send no repeated message. A given holder gets the team hue back before the flag moves
        /// and the controller is notified.
        /// </summary>
        public void ReturnToBase(bool showmsg, Mobile holder)
        {
            if (Base == null || Base.Controller == null)
                return;

            if (IsOnBase())
                return;

            if (holder != null && Base != null && Base.Controller != null)
                holder.SolidHueOverride = Base.Controller.GetTeamHueOverride(holder.Team);

            MoveToWorld(Base.Location, Base.Map);

            Base.Controller.OnReturnFlag(Base.Team, showmsg);
        }

        /// <summary>
        /// Every path returns true. Nothing happens for dead or non-player mobiles, teamless
        /// players, a flag without base or controller, an event that is not started, or a base team
        /// above TeamsAmt.
        /// </summary>
        public override bool OnMoveOver(Mobile m)
        {
            if (!m.Alive || !(m is PlayerMobile) || Base == null || m.Backpack == null || Base.Controller == null
                || m.Team == 0 || Base.Controller.EventStatus != (int)StatusType.Started || Base.Team > Base.Controller.TeamsAmt)
                return true;

            // An enemy player not already carrying a flag takes this one, if CanTakeFlag allows.
            if (Base.Team != m.Team && CtfEventController.GetFlag(m) == null)
            {
                if (!Base.Controller.CanTakeFlag(m.Team))
                {
                    m.SendNRMessage("A flag is already off it's base.  Return it first.", 5);
                    return true;
                }

                // they are off their own flag base
                // since back in base they can snatch it back quick
                if (IsOnBase())
                    lasttake = DateTime.Now;

                PolymorphSpell.RemoveForms(m);

                m.CloseAllGumps();
                if (m.Spell != null)
                {
                    m.Spell = null;
                }

                if (m.Target != null)
                {
                    Target.Cancel(m);
                }

                // remove weapon/shield to prevent ducking
                Item item = m.FindItemOnLayer(Layer.OneHanded);
                if (item != null)
                {
                    m.Backpack.DropItem(item);
                }
                item = m.FindItemOnLayer(Layer.TwoHanded);
                if (item != null)
                {
                    m.Backpack.DropItem(item);
                }

                // The controller is told before the flag is added, so the carrier hue and
                // broadcast come first; TimerTick then starts the polling timer.
                Base.Controller.OnTakeFlag(m.Team, m);
                m.AddItem(this);
                TimerTick();
            }
            else
            {
                // Reached by the owner team or by a player who already holds a flag; only owner
                // team members return it, with a message.
                if (OwnerTeam == m.Team)
                    ReturnToBase(true, m);
            }

            return true;
        }

        /// <summary>
        /// Returns whether the timer should keep running. A new timer is created and the checks
        /// below run at once. A stopped timer is only restarted, and true is returned without
        /// checks.
        /// </summary>
        public bool TimerTick()
        {
            if (Base == null || Base.Deleted || Base.Controller == null || Base.Controller.Deleted)
            {
                if (timer != null)
                {
                    timer.Stop();
                    timer = null;
                }
                return false;
            }

            if (Base.Controller.EventStatus != (int)StatusType.Started)
            {
                ReturnToBase(false, null);
                return false;
            }

            if (timer == null)
            {
                timer = new FlagTimer(this);
                timer.Start();
            }
            else if (!timer.Running)
            {
                timer.Start();
                return true;
            }

            // out in world
            if (RootParentEntity == null && lastdrop + Base.Controller.TimeOutDropFlag < DateTime.Now)
            {
                // Example: TimeOutDropFlag is 30 seconds and the drop happened at time t, so the
                // first tick after t+30s sends the flag home with a message. A flag already on its
                // base also passes this test, but ReturnToBase ignores it.
                ReturnToBase(true, null);
            }
            // being held
            else if (RootParentEntity != null && RootParentEntity is Mobile && RootParentEntity is PlayerMobile)
            {
                PlayerMobile parent = (PlayerMobile)RootParentEntity;


                // A holder with no network state gets the flag sent home at once.
                if (parent.NetState == null)
                {
                    ReturnToBase(true, parent);
                    return false;
                }

                if (lasttake + Base.Controller.TimeOutHoldFlag < DateTime.Now)
                {
                    parent.SendMessage("Flag time out.");
                    ReturnToBase(true, parent);
                    return false;
                }
            }

            // if the flag is somewhere else in the world, but still under our control,
            // do nothing
            return !(IsOnBase());
        }

        /// <summary>
        /// Only the holder can drop the flag this way, and it then gets its team hue back in place
        /// of the carrier hue.
        /// </summary>
        public override void OnDoubleClick(Mobile m)
        {
            if (CtfEventController.GetFlag(m) == this)
            {
                DropToGround();
                if(Base != null && Base.Controller != null)
                    m.SolidHueOverride = Base.Controller.GetTeamHueOverride(m.Team);
            }
        }

        /// <summary>
        /// Ticks every two seconds and stops when the flag is gone or TimerTick returns false.
        /// </summary>
        public class FlagTimer : Timer
        {
            CtfFlag owner;

            public FlagTimer(CtfFlag flag) : base(TimeSpan.FromSeconds(2.0), TimeSpan.FromSeconds(2.0))
            {
                Priority = TimerPriority.FiveSeconds;
                owner = flag;
            }

            protected override void OnTick()
            {      
                if (owner == null || owner.Deleted || !owner.TimerTick())
                    Stop();
            }
        }

        #region serialize
        public CtfFlag(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// Saves only the base link; the timer and both timestamps are rebuilt at run time.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
            writer.Write((int)0); // version

            // version 0
            writer.Write(m_Base);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();

            // version 0
            m_Base = (CtfFlagBase)reader.ReadItem();
        }
        #endregion
    }
}
