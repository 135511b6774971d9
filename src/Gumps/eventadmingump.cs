/*
 * Builds the staff control window for an event stone and sends its buttons back to that stone. The
 * constructor reads the stone's name, active flag and popup message once, so the window is a
 * snapshot. OnResponse calls Activate or DeActivate on the stored stone for the mobile who
 * clicked.
 */
using System;
using Server.Gumps;
using Server.Items;
using Server.Network;

namespace Server.Gumps
{
   public class eventadmingump : Gump
   {
		private eventstone m_stone;
		
		/// <summary>
		/// Enum values double as button IDs: Exit is 0, Button1 is 1 and Button2 is 2, which match
		/// the cases in OnResponse.
		/// </summary>
		public enum Buttons
		{
			Exit,
			Button1,
			Button2

		}
		
		public eventadmingump( eventstone stone ) : base( 200, 200 )
		{
			m_stone = stone;
			
			string active = "Status: OFF";
			if (stone.Active == true) active = "Status: ON";
			
			Closable=true;
			Disposable=true;
			Dragable=true;
			Resizable=false;
			
			AddPage(0);
           
           	AddBackground(0, 0, 416, 270, 83);
           	AddLabel(40, 12, 1149, @"Event Control Stone for");
           	AddLabel(195, 12, 1149, stone.EventName);
           	AddButton(17, 213, 1154, 1155, (int)Buttons.Button1, GumpButtonType.Reply, 0);
           	AddLabel(51, 214, 1149, @"Activate");
           	AddButton(135, 214, 1154, 1155, (int)Buttons.Button2, GumpButtonType.Reply, 0);
           	AddLabel(167, 216, 1149, @"Deactivate");
           	AddLabel(290, 216, 1149, active);
           	AddImage(326, 4, 11567);
           	AddHtml( 24, 60, 359, 129, String.Format(@"<font color=#FFFFFF>{0}</font>", stone.PopupMessage), (bool)false, (bool)true);
		}

		public override void OnResponse( NetState state, RelayInfo info )
		{
			Mobile from = state.Mobile;

			// Closing the window replies with ID 0, which matches no case, so nothing happens.
			switch ( info.ButtonID )
			{
				case 1:
						{
							m_stone.Activate(from);
               				break;
               			}


				case 2:
						{
							m_stone.DeActivate(from);
							break;
						}

				}
   		}
   }
}
