// Stand-in for the host game server's staff tools and helpers that the scripts name: the ban
// duration gump, region bounds display, titles (fame and karma awards), virtues, the dispellable field
// attribute, plant seeds, and the namespaces of crafting, harvesting, parties and skill handlers.
using System;
using Server.Accounting;
using Server.Gumps;
using Server.Network;

namespace Server
{
	public enum VirtueName { Compassion }

	/// <summary>Virtue gains: the virtue system is not in the stand-in yet, so nothing is gained.</summary>
	public static class VirtueHelper
	{
		public static bool Award( Mobile from, VirtueName virtue, int amount, ref bool gainedPath ) { return false; }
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
	/// <summary>Shows staff the outline of an area or a point: a visual effect only.</summary>
	public static class RegionBounds
	{
		public static void ShowRectBounds( Rectangle3D r, Map map, Mobile from, bool control, bool viewAll ) { }
		public static void ShowPointBounds( Mobile from, Point3D p, int hue ) { }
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

	/// <summary>The Tokuno artifact lists: the stand-in holds none of those artifacts.</summary>
	public static class TreasuresOfTokuno
	{
		public static Type[] m_LesserArtifacts = new Type[0];
		public static Type[] GreaterArtifacts = new Type[0];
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
