/*
 * Marks an invisible, immovable spot that belongs to one team and scores captures. When a player
 * of that team steps on it carrying another team's flag, the flag is sent home silently and the
 * controller adds a point, which may end the event. It also holds the controller link its flags
 * use for all event calls.
 */
#region References

using Server.ContextMenus;

using Server.Mobiles;
using Server.Network;
#endregion


namespace Server.EventSystem
{
    public class CtfFlagBase : Item
    {
        private CtfEventController m_Controller;
        private int m_team;

        [CommandProperty(AccessLevel.GameMaster)]
        public CtfEventController Controller
        {
            get => m_Controller;
            set
            {
                m_Controller = value;
                Modify();
            }
        }

        [CommandProperty(AccessLevel.GameMaster)]
        public int Team
        {
            get => m_team;
            set
            {
                m_team = value;
                Modify();
            }
        }

        [Constructable]
        public CtfFlagBase() : base(0x1B72)
        {
            Name = "Flag Base";
            Movable = false;
            Visible = false;
        }

        /// <summary>
        /// A capture needs a carried flag owned by another team and a player on this base's team,
        /// and only then is false returned. The flag is returned before scoring, so flagtakenteam
        /// and the hue are reset before OnCaptureFlag may stop the event.
        /// </summary>
        public override bool OnMoveOver(Mobile m)
        {
            if (!m.Alive || !(m is PlayerMobile) || m.Backpack == null || Controller == null
                || Controller.EventStatus != (int)StatusType.Started || m.Team == 0)
                return true;

            CtfFlag flag = CtfEventController.GetFlag(m);
            if (flag != null && flag.OwnerTeam != Team && Team == m.Team)
            {
                flag.ReturnToBase(false, m);
                Controller.OnCaptureFlag(m.Team, m);
                return false;
            }
            return true;
        }

        #region serialize
        public CtfFlagBase(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// Saves the controller link and team number, in the order Deserialize reads them.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
            writer.Write((int)0); // version

            // version 0
            writer.Write(m_Controller);
            writer.Write(m_team);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();

            // version 0
            m_Controller = (CtfEventController)reader.ReadItem();
            m_team = reader.ReadInt();
        }
        #endregion
    }
}
