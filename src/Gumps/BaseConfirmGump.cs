/*
 * A base confirmation dialog with a fixed frame that cannot be closed, a localized title and
 * prompt taken from two overridable numbers, two radio options and one confirm button. OnResponse
 * routes the choice to the empty Confirm or Refuse hooks for subclasses to override. TitleNumber
 * and LabelNumber are read inside the base constructor, so overrides run before a subclass
 * constructor body and must not depend on fields it assigns.
 */
using Server;
using Server.Network;

namespace Server.Gumps
{
    public class BaseConfirmGump : Gump
    {
        /// <summary>
        /// The values serve as button IDs; only Confirm is attached to a button.
        /// </summary>
        private enum Buttons
        {
            Close,
            Break,
            Confirm
        }

        public virtual int TitleNumber
        {
            get
            {
                return 1075083; // Confirm!
            }
        }

        public virtual int LabelNumber
        {
            get
            {
                return 1074975; // Are you absolutely sure you want to do this?
            }
        }

        public BaseConfirmGump()
            : base(120, 50)
        {
            Closable = false;
            Disposable = true;
            Dragable = true;
            Resizable = false;

            AddPage(0);

            AddImageTiled(0, 0, 348, 262, 2702);

            AddAlphaRegion(0, 0, 348, 262);

            AddImage(0, 15, 10152);
            AddImageTiled(0, 30, 17, 200, 10151);
            AddImage(0, 230, 10154);
            AddImage(15, 230, 10252);
            AddImageTiled(30, 0, 300, 17, 10250);
            AddImage(315, 0, 10254);
            AddImage(15, 244, 10252);
            AddImageTiled(30, 244, 300, 17, 10250);
            AddImage(315, 244, 10254);
            AddImage(330, 15, 10152);
            AddImageTiled(330, 30, 17, 200, 10151);
            AddImage(330, 230, 10154);

            AddImage(333, 2, 10006);
            AddImage(315, 248, 10006);
            AddImage(2, 248, 10006);
            AddImage(2, 2, 10006);

            AddHtmlLocalized(25, 25, 200, 20, TitleNumber, 0x7800, false, false);

            AddImage(25, 40, 3007);

            AddHtmlLocalized(25, 55, 300, 120, LabelNumber, 0xFFFFFF, false, false);

            // The radio with switch ID 1 starts selected. OnResponse checks only switch 1, so
            // picking the other radio leads to Refuse.
            AddRadio(25, 175, 9720, 9723, true, 1);
            AddRadio(25, 210, 9720, 9723, false, 0);

            AddHtmlLocalized(60, 180, 280, 20, 1074976, 0xFFFFFF, false, false);
            AddHtmlLocalized(60, 215, 280, 20, 1074977, 0xFFFFFF, false, false);

            AddButton(265, 220, 247, 248, (int)Buttons.Confirm, GumpButtonType.Reply, 0);
        }

        public override void OnResponse(NetState state, RelayInfo info)
        {
            // Any other reply, including the close ID 0, calls neither hook.
            if (info.ButtonID == (int)Buttons.Confirm)
            {
                if (info.IsSwitched(1))
                {
                    Confirm(state.Mobile);
                }
                else
                {
                    Refuse(state.Mobile);
                }
            }
        }

        public virtual void Confirm(Mobile from)
        {
        }

        public virtual void Refuse(Mobile from)
        {
        }
    }
}
