// Stand-in for the host game server's gumps, targets, prompts, context menus and TextDefinition: a
// gump prints its pages, texts, buttons and switches for [reply; a target waits for [target.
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
		public void AddBackground( int x, int y, int width, int height, int gumpID ) { }
		public void AddImageTiled( int x, int y, int width, int height, int gumpID ) { }
		public void AddAlphaRegion( int x, int y, int width, int height ) { }
		public void AddHtml( int x, int y, int width, int height, string text, bool background, bool scrollbar ) { Line( "{0}", text ); }
		public void AddHtmlLocalized( int x, int y, int width, int height, int number, int color, bool background, bool scrollbar ) { Line( "#{0}", number ); }
		public void AddLabel( int x, int y, int hue, string text ) { Line( "{0}", text ); }
		public void AddItem( int x, int y, int itemID ) { AddItem( x, y, itemID, 0 ); }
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

	public enum TargetCancelType { Canceled }

	public class Target
	{
		public int Range;
		public bool AllowGround;
		public TargetFlags Flags;

		public Target( int range, bool allowGround, TargetFlags flags ) { Range = range; AllowGround = allowGround; Flags = flags; }

		/// <summary>The client's pick: a mobile, an item, or a spot on the ground; null cancels. A pick on
		/// another map or out of Range (when Range is 0 or more) is refused.</summary>
		public void Invoke( Mobile from, object targeted )
		{
			if ( targeted == null )
			{
				Cancel( from, TargetCancelType.Canceled );
				return;
			}
			from.Target = null;
			IPoint3D p = targeted is Item ? ( (Item)targeted ).GetWorldLocation() : targeted as IPoint3D;
			if ( targeted is IEntity && ( (IEntity)targeted ).Map != from.Map || Range >= 0 && p != null && !from.InRange( p, Range ) )
				from.SendLocalizedMessage( 500446 ); // That is too far away.
			else
				OnTarget( from, targeted );
			OnTargetFinish( from );
		}

		/// <summary>Withdraws the target request; the cancel and finish handlers run.</summary>
		public void Cancel( Mobile from, TargetCancelType type )
		{
			if ( from.Target == this )
				from.Target = null;
			OnTargetCancel( from, type );
			OnTargetFinish( from );
		}

		public static void Cancel( Mobile m )
		{
			if ( m.Target != null )
				m.Target.Cancel( m, TargetCancelType.Canceled );
		}

		protected virtual void OnTarget( Mobile from, object targeted ) { }
		protected virtual void OnTargetCancel( Mobile from, TargetCancelType cancelType ) { }
		protected virtual void OnTargetFinish( Mobile from ) { }
	}
}

namespace Server.Prompts
{
	/// <summary>A request for a line of text; the mobile's Prompt holds it until answered.</summary>
	public class Prompt
	{
		public virtual void OnResponse( Mobile from, string text ) { }
		public virtual void OnCancel( Mobile from ) { }
	}
}

namespace Server.ContextMenus
{
	/// <summary>One line of a context menu: a cliloc number, the range it works in, and what a pick does.</summary>
	public class ContextMenuEntry
	{
		public int Number { get; private set; }
		public int Range { get; private set; }

		public ContextMenuEntry( int number, int range ) { Number = number; Range = range; }

		public virtual void OnClick() { }
	}
}

namespace Server
{
	/// <summary>A text given either as a cliloc number or as a string.</summary>
	public class TextDefinition
	{
		public int Number { get; private set; }
		public string String { get; private set; }

		public TextDefinition( int number ) { Number = number; }
		public TextDefinition( string text ) { String = text; }

		public static implicit operator TextDefinition( int number ) { return new TextDefinition( number ); }
		public static implicit operator TextDefinition( string text ) { return new TextDefinition( text ); }

		public override string ToString() { return String ?? "#" + Number; }
	}
}
