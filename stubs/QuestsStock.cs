// Stand-in for the host game server's stock quests and quest-side content: the collector quest,
// its sheet-music objective and its two questers, the craft hand-on of the bulk-order quests, the
// Hag/Haven/Necro quest namespaces, the bulk order deeds and the tailor reward calculator
// (Server.Engines.BulkOrders), the champion skulls (Server.Engines.CannedEvil).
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
		/// <summary>
		/// The table is empty here, while the game's quest systems list their objective and
		/// conversation types, which saves record by index.
		/// </summary>
		public override Type[] TypeReferenceTable { get { return new Type[0]; } }

		public CollectorQuest( PlayerMobile from ) : base( from ) { }
		public CollectorQuest() { }

		public override void Accept()
		{
			base.Accept();
			AddObjective( new FindSheetMusicObjective() );
		}
	}

	public class FindSheetMusicObjective : QuestObjective
	{
		public override object Message { get { return "Find the sheet music."; } }

		public FindSheetMusicObjective() { }
	}

	/// <summary>The collector: offers the collector's quest.</summary>
	public class ElwoodMcCarrin : BaseQuester
	{
		[Constructable]
		public ElwoodMcCarrin() : base( "the well-known collector" ) { Name = "Elwood McCarrin"; Body = 400; }
		public ElwoodMcCarrin( Serial serial ) : base( serial ) { }

		/// <summary>
		/// This only offers the quest to a player who has none, while the game's collector also
		/// answers players already on his quest.
		/// </summary>
		public override void OnTalk( PlayerMobile player, bool contextMenu )
		{
			if ( player.Quest == null && QuestSystem.CanOfferQuest( player, typeof( CollectorQuest ) ) )
				new CollectorQuest( player ).SendOffer();
		}

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>The bard who sells the collector his sheet music: offers it for gold from the bank.</summary>
	public class GabrielPiete : BaseQuester
	{
		[Constructable]
		public GabrielPiete() : base( "the renowned minstrel" ) { Name = "Gabriel Piete"; Body = 400; }
		public GabrielPiete( Serial serial ) : base( serial ) { }

		public override void OnTalk( PlayerMobile player, bool contextMenu )
		{
			QuestObjective obj = player.Quest is CollectorQuest ? player.Quest.FindObjective( typeof( FindSheetMusicObjective ) ) : null;

			if ( obj != null && !obj.Completed )
				player.SendGump( new SheetMusicOfferGump() );
		}

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}

namespace Server.Engines.Quests.Bods
{
	/// <summary>The host's craft hand-on in its plainest form: a weapon or armour put on the bulk-order quest's bag.</summary>
	public static class BodQuestCrafting
	{
		public const int BlueHue = 0x59;

		public static bool OnDragDrop( Mobile from, Item target, Item dropped )
		{
			PlayerMobile pm = from as PlayerMobile;
			BodQuest bq = pm == null ? null : pm.Quest as BodQuest;
			QuestObjective obj = bq == null ? null : bq.FindObjective( typeof( CraftItemObjective ) );

			if ( !( target is BodQuestBag ) || obj == null || obj.Completed )
				return false;

			if ( !bq.ValidateCraftedItem( dropped ) )
			{
				from.SendMessage( "Only a weapon or armour made of {0} passes the test.", bq.ResourceName );
				return false;
			}

			dropped.Delete();
			target.Hue = BlueHue;
			obj.Complete();
			return true;
		}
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

	/// <summary>
	/// Both methods ignore level and return plain cloth and plain sandals, while the game's tailor
	/// calculator hues these rewards by that argument.
	/// </summary>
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

		/// <summary>
		/// This sets no hue and no loot type from the skull type, while the game's skull is cursed
		/// and hued by its type.
		/// </summary>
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
