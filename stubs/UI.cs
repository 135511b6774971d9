// Stand-in for the host game server's staff tools and helpers that the scripts name: the ban
// duration gump, region bounds display, titles (fame and karma awards), virtues, the dispellable field
// attribute, plant seeds, the namespaces of crafting, harvesting, parties and skill handlers, and a
// client's context menu (the [menu verb).
using System;
using System.Collections.Generic;
using System.Globalization;
using Server.Accounting;
using Server.Commands;
using Server.ContextMenus;
using Server.Gumps;
using Server.Network;

namespace Server
{
	public enum VirtueName { Compassion }

	/// <summary>Virtue gains: each mobile's value in each virtue rises up to Maximum; a path is gained at each PathSize.</summary>
	public static class VirtueHelper
	{
		public const int Maximum = 30000, PathSize = 10000;

		private static Dictionary<Mobile, int[]> m_Values = new Dictionary<Mobile, int[]>();

		public static int GetValue( Mobile from, VirtueName virtue )
		{
			int[] values;
			return m_Values.TryGetValue( from, out values ) ? values[(int)virtue] : 0;
		}

		public static bool Award( Mobile from, VirtueName virtue, int amount, ref bool gainedPath )
		{
			int[] values;
			if ( !m_Values.TryGetValue( from, out values ) )
				m_Values[from] = values = new int[Enum.GetValues( typeof( VirtueName ) ).Length];
			int old = values[(int)virtue];
			if ( old >= Maximum || amount <= 0 )
				return false;
			values[(int)virtue] = Math.Min( Maximum, old + amount );
			gainedPath = values[(int)virtue] / PathSize > old / PathSize;
			return true;
		}
	}
}

namespace Server.Gumps
{
	/// <summary>Asks the banning staff member how long a ban lasts.</summary>
	public class BanDurationGump : Gump
	{
		private static readonly TimeSpan[] m_Durations = { TimeSpan.MaxValue, TimeSpan.FromMinutes( 30.0 ), TimeSpan.FromDays( 1.0 ), TimeSpan.FromDays( 7.0 ) };
		private static readonly string[] m_Names = { "Infinite", "30 minutes", "1 day", "1 week" };
		private Account m_Account;

		public BanDurationGump( Account account ) : base( 0, 0 )
		{
			m_Account = account;
			AddPage( 0 );
			AddLabel( 20, 20, 0, "Ban duration for " + account.Username );
			for ( int i = 0; i < m_Durations.Length; ++i )
			{
				AddRadio( 20, 50 + i * 25, 9720, 9723, i == 0, i );
				AddLabel( 55, 50 + i * 25, 0, m_Names[i] );
			}
			AddButton( 20, 160, 4005, 4007, 1, GumpButtonType.Reply, 0 );
		}

		public override void OnResponse( NetState sender, RelayInfo info )
		{
			if ( info.ButtonID != 1 )
				return;
			for ( int i = 0; i < m_Durations.Length; ++i )
				if ( info.IsSwitched( i ) )
					m_Account.SetBanTags( sender.Mobile, DateTime.Now, m_Durations[i] );
		}
	}
}

namespace Server.Commands
{
	/// <summary>Shows staff the outline of an area or a point: printed to the staff member.</summary>
	public static class RegionBounds
	{
		public static void ShowRectBounds( Rectangle3D r, Map map, Mobile from, bool control, bool viewAll ) { from.SendMessage( "bounds {0} on {1}", r, map ); }
		public static void ShowPointBounds( Mobile from, Point3D p, int hue ) { from.SendMessage( "point {0}", p ); }
	}
}

namespace Server.Commands.Generic { }

namespace Server.Misc
{
	public static class Titles
	{
		public static void AwardFame( Mobile m, int offset, bool message ) { m.Fame += offset; }
		public static void AwardKarma( Mobile m, int offset, bool message ) { m.Karma += offset; }
	}

	/// <summary>The Tokuno artifact lists, with the artifacts of them that the stand-in holds.</summary>
	public static class TreasuresOfTokuno
	{
		public static Type[] m_LesserArtifacts = new Type[] { typeof( Server.Items.AncientUrn ) };
		public static Type[] GreaterArtifacts = new Type[] { typeof( Server.Items.Stormgrip ) };
	}

	/// <summary>Marks an item as a field that a dispel can remove.</summary>
	[AttributeUsage( AttributeTargets.Class )]
	public class DispellableFieldAttribute : Attribute { }
}

namespace Server.Engines.Craft { }
namespace Server.Engines.Harvest { }
namespace Server.Engines.Plants
{
	public class Seed : Item
	{
		[Constructable]
		public Seed() : base( 0xDCF ) { Name = "a seed"; }

		public Seed( Serial serial ) : base( serial ) { }

		public static Seed RandomBonsaiSeed() { return new Seed { Name = "a bonsai seed" }; }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
namespace Server.Engines.PartySystem { }
namespace Server.SkillHandlers { }

namespace Server.ContextMenus
{
	/// <summary>A client's context menu: [menu SERIAL lists a mobile's entries, [menu SERIAL N picks one.</summary>
	public static class ContextMenuCommand
	{
		public static void Initialize()
		{
			CommandSystem.Register( "menu", AccessLevel.Player, OnMenu );
		}

		private static void OnMenu( CommandEventArgs e )
		{
			Mobile from = e.Mobile;
			string text = e.Length > 0 ? e.GetString( 0 ) : "";
			int value;
			bool hex = text.StartsWith( "0x" );
			Mobile m = int.TryParse( hex ? text.Substring( 2 ) : text, hex ? NumberStyles.HexNumber : NumberStyles.Integer, null, out value ) ? World.FindMobile( new Serial( value ) ) : null;

			if ( m == null || m.Deleted || m.Map != from.Map )
			{
				from.SendMessage( "Usage: menu SERIAL [N], SERIAL being a mobile near you." );
				return;
			}

			List<ContextMenuEntry> list = new List<ContextMenuEntry>();
			m.GetContextMenuEntries( from, list );

			if ( e.Length < 2 )
			{
				from.SendMessage( "menu of {0}:{1}", m, list.Count == 0 ? " none" : "" );
				for ( int i = 0; i < list.Count; ++i )
					from.SendMessage( "  {0}: #{1}", i, list[i].Number );
				return;
			}

			int index = e.GetInt32( 1 );

			if ( index < 0 || index >= list.Count )
				from.SendMessage( "No such entry." );
			else if ( list[index].Range >= 0 && !from.InRange( m.Location, list[index].Range ) )
				from.SendMessage( "You are too far away." );
			else
				list[index].OnClick();
		}
	}
}
