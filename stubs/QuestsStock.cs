// Stand-in for the host game server's stock quests and quest-side content: the collector quest
// and its sheet-music objective, the Hag/Haven/Necro quest namespaces, the bulk order deeds and
// the tailor reward calculator (Server.Engines.BulkOrders), the champion skulls (Server.Engines.CannedEvil).
using System;
using Server.Items;
using Server.Mobiles;

namespace Server.Engines.Quests.Collector
{
	public class CollectorQuest : QuestSystem
	{
		public override object Name { get { return "Collector's Quest"; } }
		public override object OfferMessage { get { return "Collector's Quest"; } }
		public override int Picture { get { return 0x15A9; } }
		public override bool IsTutorial { get { return false; } }
		public override TimeSpan RestartDelay { get { return TimeSpan.Zero; } }
		public override Type[] TypeReferenceTable { get { return new Type[0]; } }

		public CollectorQuest( PlayerMobile from ) : base( from ) { }
		public CollectorQuest() { }
	}

	public class FindSheetMusicObjective : QuestObjective
	{
		public override object Message { get { return "Find the sheet music."; } }

		public FindSheetMusicObjective() { }
	}
}

namespace Server.Engines.Quests.Hag
{
	public class WitchApprenticeQuest : QuestSystem
	{
		public override object Name { get { return "Witch's Apprentice"; } }
		public override object OfferMessage { get { return "Witch's Apprentice"; } }
		public override int Picture { get { return 0x15D3; } }
		public override bool IsTutorial { get { return false; } }
		public override TimeSpan RestartDelay { get { return TimeSpan.Zero; } }
		public override Type[] TypeReferenceTable { get { return new Type[0]; } }

		public WitchApprenticeQuest( PlayerMobile from ) : base( from ) { }
		public WitchApprenticeQuest() { }
	}
}

namespace Server.Engines.Quests.Haven
{
	public class UzeraanTurmoilQuest : QuestSystem
	{
		public override object Name { get { return "Uzeraan's Turmoil"; } }
		public override object OfferMessage { get { return "Uzeraan's Turmoil"; } }
		public override int Picture { get { return 0x15C9; } }
		public override bool IsTutorial { get { return true; } }
		public override TimeSpan RestartDelay { get { return TimeSpan.MaxValue; } }
		public override Type[] TypeReferenceTable { get { return new Type[0]; } }

		public UzeraanTurmoilQuest( PlayerMobile from ) : base( from ) { }
		public UzeraanTurmoilQuest() { }
	}
}

namespace Server.Engines.Quests.Necro
{
	public class DarkTidesQuest : QuestSystem
	{
		public override object Name { get { return "Dark Tides"; } }
		public override object OfferMessage { get { return "Dark Tides"; } }
		public override int Picture { get { return 0x15B5; } }
		public override bool IsTutorial { get { return true; } }
		public override TimeSpan RestartDelay { get { return TimeSpan.MaxValue; } }
		public override Type[] TypeReferenceTable { get { return new Type[0]; } }

		public DarkTidesQuest( PlayerMobile from ) : base( from ) { }
		public DarkTidesQuest() { }
	}
}

namespace Server.Engines.BulkOrders
{
	public class SmallSmithBOD : Item
	{
		[Constructable]
		public SmallSmithBOD() : base( 0x2258 ) { Name = "a small bulk order (blacksmithing)"; Hue = 0x44E; }
		public SmallSmithBOD( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LargeSmithBOD : Item
	{
		[Constructable]
		public LargeSmithBOD() : base( 0x2258 ) { Name = "a large bulk order (blacksmithing)"; Hue = 0x44E; }
		public LargeSmithBOD( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SmallTailorBOD : Item
	{
		[Constructable]
		public SmallTailorBOD() : base( 0x2258 ) { Name = "a small bulk order (tailoring)"; Hue = 0x483; }
		public SmallTailorBOD( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LargeTailorBOD : Item
	{
		[Constructable]
		public LargeTailorBOD() : base( 0x2258 ) { Name = "a large bulk order (tailoring)"; Hue = 0x483; }
		public LargeTailorBOD( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public static class TailorRewardCalculator
	{
		public static Item CreateCloth( int level )
		{
			return new Cloth( 100 );
		}

		public static Item CreateSandals( int level )
		{
			return new Sandals();
		}
	}
}

namespace Server.Engines.CannedEvil
{
	public enum ChampionSkullType
	{
		Greed,
		Death,
		Elements
	}

	public class ChampionSkull : Item
	{
		private ChampionSkullType m_Type;

		[CommandProperty( AccessLevel.GameMaster )]
		public ChampionSkullType Type { get { return m_Type; } set { m_Type = value; } }

		[Constructable]
		public ChampionSkull( ChampionSkullType type ) : base( 0x1AE1 )
		{
			m_Type = type;
			Name = "a champion skull";
		}

		public ChampionSkull( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 );
			writer.Write( (int)m_Type );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			m_Type = (ChampionSkullType)reader.ReadInt();
		}
	}
}
