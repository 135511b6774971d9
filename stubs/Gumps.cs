// Stand-in for the host game server's gumps and targets: a gump prints its pages, texts, buttons
// and switches for [reply; a target waits for [target.
using System;
using System.Collections.Generic;
using System.Text;
using Server.Network;

namespace Server.Gumps
{
	public enum GumpButtonType { Page = 0, Reply = 1 }

	public class RelayInfo
	{
		public int ButtonID { get; private set; }
		public int[] Switches { get; private set; }
		public RelayInfo( int buttonID, int[] switches ) { ButtonID = buttonID; Switches = switches; }
		public bool IsSwitched( int switchID ) { return Array.IndexOf( Switches, switchID ) >= 0; }
	}

	public class Gump
	{
		private StringBuilder m_Text = new StringBuilder();
		/// <summary>The switches that start on; the client sends them when the reply changes none.</summary>
		public readonly List<int> InitialSwitches = new List<int>();

		public int X, Y;
		public bool Closable = true, Disposable = true, Dragable = true, Resizable = true;

		public Gump( int x, int y ) { X = x; Y = y; }

		private void Line( string format, params object[] args ) { m_Text.Append( "\n    " ).AppendFormat( format, args ); }

		public void AddPage( int page ) { Line( "-- page {0} --", page ); }
		public void AddImage( int x, int y, int gumpID ) { }
		public void AddImageTiled( int x, int y, int width, int height, int gumpID ) { }
		public void AddAlphaRegion( int x, int y, int width, int height ) { }
		public void AddHtml( int x, int y, int width, int height, string text, bool background, bool scrollbar ) { Line( "{0}", text ); }
		public void AddHtmlLocalized( int x, int y, int width, int height, int number, int color, bool background, bool scrollbar ) { Line( "#{0}", number ); }
		public void AddLabel( int x, int y, int hue, string text ) { Line( "{0}", text ); }
		public void AddItem( int x, int y, int itemID, int hue ) { Line( "(item 0x{0:X})", itemID ); }

		public void AddButton( int x, int y, int normalID, int pressedID, int buttonID, GumpButtonType type, int param )
		{
			if ( type == GumpButtonType.Reply )
				Line( "button {0}", buttonID );
			else
				Line( "(to page {0})", param );
		}

		public void AddRadio( int x, int y, int inactiveID, int activeID, bool initialState, int switchID )
		{
			Line( "switch {0} ({1})", switchID, initialState ? "on" : "off" );
			if ( initialState )
				InitialSwitches.Add( switchID );
		}

		public virtual void OnResponse( NetState sender, RelayInfo info ) { }

		public override string ToString() { return "gump " + GetType().Name + m_Text; }
	}
}

namespace Server.Targeting
{
	[Flags]
	public enum TargetFlags { None = 0, Harmful = 1, Beneficial = 2 }

	public class Target
	{
		public int Range;
		public bool AllowGround;
		public TargetFlags Flags;

		public Target( int range, bool allowGround, TargetFlags flags ) { Range = range; AllowGround = allowGround; Flags = flags; }

		/// <summary>The client's pick: a mobile, an item, or a spot on the ground.</summary>
		public void Invoke( Mobile from, object targeted )
		{
			from.Target = null;
			if ( targeted != null )
				OnTarget( from, targeted );
			OnTargetFinish( from );
		}

		protected virtual void OnTarget( Mobile from, object targeted ) { }
		protected virtual void OnTargetFinish( Mobile from ) { }
	}
}
