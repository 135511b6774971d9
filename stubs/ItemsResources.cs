// Stand-in for the host game server's stock resources: ores, ingots, granite, boards, leathers,
// scales, reagents, gems, cloth, bones, arrows, bandages, the peerless ingredients and food. Stackable
// ones take an amount.
using System;

namespace Server.Items
{
	/// <summary>
	/// Stock crafting and loot resources for the host server are imitated here as plain Item
	/// subclasses, so that code referring to them can compile and create or save them. Each
	/// concrete class picks a fixed graphic id and, for most families, a hue, and hands them to a
	/// small base class or straight to Item. That constructor marks the item stackable (granite
	/// excepted), stores the amount and sets a fixed weight. The parameterless constructors all
	/// delegate with an amount of one. Serialize writes the base data plus one int version, and
	/// Deserialize reads the base data and then that int, so the two must stay in step.
	/// </summary>
	public class BaseOre : Item
	{
		/// <summary>
		/// In the server, BaseOre is built from a CraftResource and stores it, taking its hue from
		/// that resource; this stub takes a raw hue and stores no resource, so the Resource
		/// property and its lookups are absent.
		/// </summary>
		public BaseOre( int amount, int hue ) : base( 0x19B9 ) { Stackable = true; Amount = amount; Hue = hue; Weight = 12.0; }
		public BaseOre( Serial serial ) : base( serial ) { }

		/// <summary>
		/// The real BaseOre also writes its CraftResource after the version, while this stub writes
		/// only the version int; saves from one cannot be read by the other.
		/// </summary>
		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BaseIngot : Item
	{
		/// <summary>
		/// As with ore, the server's BaseIngot keeps a CraftResource and derives its hue from it,
		/// whereas this stub only sets the hue passed in and keeps no resource.
		/// </summary>
		public BaseIngot( int amount, int hue ) : base( 0x1BF2 ) { Stackable = true; Amount = amount; Hue = hue; Weight = 0.1; }
		public BaseIngot( Serial serial ) : base( serial ) { }

		/// <summary>
		/// Only a version int is written here; the server's BaseIngot writes its CraftResource as
		/// well.
		/// </summary>
		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BaseGranite : Item
	{
		/// <summary>
		/// The server's BaseGranite is built from a CraftResource and stores it; this stub takes
		/// only a hue, so granite here has no resource type.
		/// </summary>
		public BaseGranite( int hue ) : base( 0x1779 ) { Hue = hue; Weight = 10.0; }
		public BaseGranite( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BaseWoodBoard : Item
	{
		/// <summary>
		/// The server's BaseWoodBoard stores a CraftResource and derives its hue from it; this stub
		/// only applies the given hue.
		/// </summary>
		public BaseWoodBoard( int amount, int hue ) : base( 0x1BD7 ) { Stackable = true; Amount = amount; Hue = hue; Weight = 1.0; }
		public BaseWoodBoard( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BaseLeather : Item
	{
		/// <summary>
		/// The server's BaseLeather stores a CraftResource and derives its hue from it; here the
		/// hue is set directly and no resource is kept.
		/// </summary>
		public BaseLeather( int amount, int hue ) : base( 0x1081 ) { Stackable = true; Amount = amount; Hue = hue; Weight = 1.0; }
		public BaseLeather( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BaseScales : Item
	{
		/// <summary>
		/// The server's BaseScales stores a CraftResource and derives its hue from it; this stub
		/// only sets the hue it is given.
		/// </summary>
		public BaseScales( int amount, int hue ) : base( 0x26B4 ) { Stackable = true; Amount = amount; Hue = hue; Weight = 0.1; }
		public BaseScales( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BaseReagent : Item
	{
		public BaseReagent( int itemID, int amount ) : base( itemID ) { Stackable = true; Amount = amount; Weight = 0.1; }
		public BaseReagent( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DullCopperOre : BaseOre
	{
		[Constructable]
		public DullCopperOre() : this( 1 ) { }

		[Constructable]
		public DullCopperOre( int amount ) : base( amount, 0x973 ) { }

		public DullCopperOre( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ShadowIronOre : BaseOre
	{
		[Constructable]
		public ShadowIronOre() : this( 1 ) { }

		[Constructable]
		public ShadowIronOre( int amount ) : base( amount, 0x966 ) { }

		public ShadowIronOre( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class CopperOre : BaseOre
	{
		[Constructable]
		public CopperOre() : this( 1 ) { }

		[Constructable]
		public CopperOre( int amount ) : base( amount, 0x96D ) { }

		public CopperOre( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BronzeOre : BaseOre
	{
		[Constructable]
		public BronzeOre() : this( 1 ) { }

		[Constructable]
		public BronzeOre( int amount ) : base( amount, 0x972 ) { }

		public BronzeOre( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GoldOre : BaseOre
	{
		[Constructable]
		public GoldOre() : this( 1 ) { }

		[Constructable]
		public GoldOre( int amount ) : base( amount, 0x8A5 ) { }

		public GoldOre( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AgapiteOre : BaseOre
	{
		[Constructable]
		public AgapiteOre() : this( 1 ) { }

		[Constructable]
		public AgapiteOre( int amount ) : base( amount, 0x979 ) { }

		public AgapiteOre( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class VeriteOre : BaseOre
	{
		[Constructable]
		public VeriteOre() : this( 1 ) { }

		[Constructable]
		public VeriteOre( int amount ) : base( amount, 0x89F ) { }

		public VeriteOre( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ValoriteOre : BaseOre
	{
		[Constructable]
		public ValoriteOre() : this( 1 ) { }

		[Constructable]
		public ValoriteOre( int amount ) : base( amount, 0x8AB ) { }

		public ValoriteOre( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class IronIngot : BaseIngot
	{
		[Constructable]
		public IronIngot() : this( 1 ) { }

		[Constructable]
		public IronIngot( int amount ) : base( amount, 0 ) { }

		public IronIngot( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DullCopperIngot : BaseIngot
	{
		[Constructable]
		public DullCopperIngot() : this( 1 ) { }

		[Constructable]
		public DullCopperIngot( int amount ) : base( amount, 0x973 ) { }

		public DullCopperIngot( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ShadowIronIngot : BaseIngot
	{
		[Constructable]
		public ShadowIronIngot() : this( 1 ) { }

		[Constructable]
		public ShadowIronIngot( int amount ) : base( amount, 0x966 ) { }

		public ShadowIronIngot( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class CopperIngot : BaseIngot
	{
		[Constructable]
		public CopperIngot() : this( 1 ) { }

		[Constructable]
		public CopperIngot( int amount ) : base( amount, 0x96D ) { }

		public CopperIngot( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BronzeIngot : BaseIngot
	{
		[Constructable]
		public BronzeIngot() : this( 1 ) { }

		[Constructable]
		public BronzeIngot( int amount ) : base( amount, 0x972 ) { }

		public BronzeIngot( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GoldIngot : BaseIngot
	{
		[Constructable]
		public GoldIngot() : this( 1 ) { }

		[Constructable]
		public GoldIngot( int amount ) : base( amount, 0x8A5 ) { }

		public GoldIngot( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AgapiteIngot : BaseIngot
	{
		[Constructable]
		public AgapiteIngot() : this( 1 ) { }

		[Constructable]
		public AgapiteIngot( int amount ) : base( amount, 0x979 ) { }

		public AgapiteIngot( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class VeriteIngot : BaseIngot
	{
		[Constructable]
		public VeriteIngot() : this( 1 ) { }

		[Constructable]
		public VeriteIngot( int amount ) : base( amount, 0x89F ) { }

		public VeriteIngot( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ValoriteIngot : BaseIngot
	{
		[Constructable]
		public ValoriteIngot() : this( 1 ) { }

		[Constructable]
		public ValoriteIngot( int amount ) : base( amount, 0x8AB ) { }

		public ValoriteIngot( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Granite : BaseGranite
	{
		[Constructable]
		public Granite() : base( 0 ) { }

		public Granite( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ShadowIronGranite : BaseGranite
	{
		[Constructable]
		public ShadowIronGranite() : base( 0x966 ) { }

		public ShadowIronGranite( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Board : BaseWoodBoard
	{
		[Constructable]
		public Board() : this( 1 ) { }

		[Constructable]
		public Board( int amount ) : base( amount, 0x0 ) { }

		public Board( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class OakBoard : BaseWoodBoard
	{
		[Constructable]
		public OakBoard() : this( 1 ) { }

		[Constructable]
		public OakBoard( int amount ) : base( amount, 0x7DA ) { }

		public OakBoard( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AshBoard : BaseWoodBoard
	{
		[Constructable]
		public AshBoard() : this( 1 ) { }

		[Constructable]
		public AshBoard( int amount ) : base( amount, 0x4A7 ) { }

		public AshBoard( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class YewBoard : BaseWoodBoard
	{
		[Constructable]
		public YewBoard() : this( 1 ) { }

		[Constructable]
		public YewBoard( int amount ) : base( amount, 0x4A8 ) { }

		public YewBoard( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HeartwoodBoard : BaseWoodBoard
	{
		[Constructable]
		public HeartwoodBoard() : this( 1 ) { }

		[Constructable]
		public HeartwoodBoard( int amount ) : base( amount, 0x4A9 ) { }

		public HeartwoodBoard( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BloodwoodBoard : BaseWoodBoard
	{
		[Constructable]
		public BloodwoodBoard() : this( 1 ) { }

		[Constructable]
		public BloodwoodBoard( int amount ) : base( amount, 0x4AA ) { }

		public BloodwoodBoard( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FrostwoodBoard : BaseWoodBoard
	{
		[Constructable]
		public FrostwoodBoard() : this( 1 ) { }

		[Constructable]
		public FrostwoodBoard( int amount ) : base( amount, 0x47F ) { }

		public FrostwoodBoard( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Leather : BaseLeather
	{
		[Constructable]
		public Leather() : this( 1 ) { }

		[Constructable]
		public Leather( int amount ) : base( amount, 0x0 ) { }

		public Leather( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SpinedLeather : BaseLeather
	{
		[Constructable]
		public SpinedLeather() : this( 1 ) { }

		[Constructable]
		public SpinedLeather( int amount ) : base( amount, 0x283 ) { }

		public SpinedLeather( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HornedLeather : BaseLeather
	{
		[Constructable]
		public HornedLeather() : this( 1 ) { }

		[Constructable]
		public HornedLeather( int amount ) : base( amount, 0x227 ) { }

		public HornedLeather( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BarbedLeather : BaseLeather
	{
		[Constructable]
		public BarbedLeather() : this( 1 ) { }

		[Constructable]
		public BarbedLeather( int amount ) : base( amount, 0x1C1 ) { }

		public BarbedLeather( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RedScales : BaseScales
	{
		[Constructable]
		public RedScales() : this( 1 ) { }

		[Constructable]
		public RedScales( int amount ) : base( amount, 0x66D ) { }

		public RedScales( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class YellowScales : BaseScales
	{
		[Constructable]
		public YellowScales() : this( 1 ) { }

		[Constructable]
		public YellowScales( int amount ) : base( amount, 0x8A8 ) { }

		public YellowScales( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BlackScales : BaseScales
	{
		[Constructable]
		public BlackScales() : this( 1 ) { }

		[Constructable]
		public BlackScales( int amount ) : base( amount, 0x455 ) { }

		public BlackScales( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GreenScales : BaseScales
	{
		[Constructable]
		public GreenScales() : this( 1 ) { }

		[Constructable]
		public GreenScales( int amount ) : base( amount, 0x851 ) { }

		public GreenScales( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WhiteScales : BaseScales
	{
		[Constructable]
		public WhiteScales() : this( 1 ) { }

		[Constructable]
		public WhiteScales( int amount ) : base( amount, 0x8FD ) { }

		public WhiteScales( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BlueScales : BaseScales
	{
		[Constructable]
		public BlueScales() : this( 1 ) { }

		[Constructable]
		public BlueScales( int amount ) : base( amount, 0x8B0 ) { }

		public BlueScales( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BlackPearl : BaseReagent
	{
		[Constructable]
		public BlackPearl() : this( 1 ) { }

		[Constructable]
		public BlackPearl( int amount ) : base( 0xF7A, amount ) { }

		public BlackPearl( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Bloodmoss : BaseReagent
	{
		[Constructable]
		public Bloodmoss() : this( 1 ) { }

		[Constructable]
		public Bloodmoss( int amount ) : base( 0xF7B, amount ) { }

		public Bloodmoss( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Garlic : BaseReagent
	{
		[Constructable]
		public Garlic() : this( 1 ) { }

		[Constructable]
		public Garlic( int amount ) : base( 0xF84, amount ) { }

		public Garlic( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Ginseng : BaseReagent
	{
		[Constructable]
		public Ginseng() : this( 1 ) { }

		[Constructable]
		public Ginseng( int amount ) : base( 0xF85, amount ) { }

		public Ginseng( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MandrakeRoot : BaseReagent
	{
		[Constructable]
		public MandrakeRoot() : this( 1 ) { }

		[Constructable]
		public MandrakeRoot( int amount ) : base( 0xF86, amount ) { }

		public MandrakeRoot( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Nightshade : BaseReagent
	{
		[Constructable]
		public Nightshade() : this( 1 ) { }

		[Constructable]
		public Nightshade( int amount ) : base( 0xF88, amount ) { }

		public Nightshade( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SulfurousAsh : BaseReagent
	{
		[Constructable]
		public SulfurousAsh() : this( 1 ) { }

		[Constructable]
		public SulfurousAsh( int amount ) : base( 0xF8C, amount ) { }

		public SulfurousAsh( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SpidersSilk : BaseReagent
	{
		[Constructable]
		public SpidersSilk() : this( 1 ) { }

		[Constructable]
		public SpidersSilk( int amount ) : base( 0xF8D, amount ) { }

		public SpidersSilk( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BatWing : BaseReagent
	{
		[Constructable]
		public BatWing() : this( 1 ) { }

		[Constructable]
		public BatWing( int amount ) : base( 0xF78, amount ) { }

		public BatWing( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GraveDust : BaseReagent
	{
		[Constructable]
		public GraveDust() : this( 1 ) { }

		[Constructable]
		public GraveDust( int amount ) : base( 0xF8F, amount ) { }

		public GraveDust( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Ruby : Item
	{
		[Constructable]
		public Ruby() : this( 1 ) { }

		[Constructable]
		public Ruby( int amountFrom, int amountTo ) : this( amountFrom + Utility.Random( amountTo - amountFrom + 1 ) ) { }

		[Constructable]
		public Ruby( int amount ) : base( 0xF13 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Ruby( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BlueDiamond : Item
	{
		[Constructable]
		public BlueDiamond() : this( 1 ) { }

		[Constructable]
		public BlueDiamond( int amountFrom, int amountTo ) : this( amountFrom + Utility.Random( amountTo - amountFrom + 1 ) ) { }

		[Constructable]
		public BlueDiamond( int amount ) : base( 0x3198 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public BlueDiamond( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BrilliantAmber : Item
	{
		[Constructable]
		public BrilliantAmber() : this( 1 ) { }

		[Constructable]
		public BrilliantAmber( int amountFrom, int amountTo ) : this( amountFrom + Utility.Random( amountTo - amountFrom + 1 ) ) { }

		[Constructable]
		public BrilliantAmber( int amount ) : base( 0x3199 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public BrilliantAmber( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DarkSapphire : Item
	{
		[Constructable]
		public DarkSapphire() : this( 1 ) { }

		[Constructable]
		public DarkSapphire( int amountFrom, int amountTo ) : this( amountFrom + Utility.Random( amountTo - amountFrom + 1 ) ) { }

		[Constructable]
		public DarkSapphire( int amount ) : base( 0x3192 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public DarkSapphire( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EcruCitrine : Item
	{
		[Constructable]
		public EcruCitrine() : this( 1 ) { }

		[Constructable]
		public EcruCitrine( int amountFrom, int amountTo ) : this( amountFrom + Utility.Random( amountTo - amountFrom + 1 ) ) { }

		[Constructable]
		public EcruCitrine( int amount ) : base( 0x3195 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public EcruCitrine( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FireRuby : Item
	{
		[Constructable]
		public FireRuby() : this( 1 ) { }

		[Constructable]
		public FireRuby( int amountFrom, int amountTo ) : this( amountFrom + Utility.Random( amountTo - amountFrom + 1 ) ) { }

		[Constructable]
		public FireRuby( int amount ) : base( 0x3197 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public FireRuby( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PerfectEmerald : Item
	{
		[Constructable]
		public PerfectEmerald() : this( 1 ) { }

		[Constructable]
		public PerfectEmerald( int amountFrom, int amountTo ) : this( amountFrom + Utility.Random( amountTo - amountFrom + 1 ) ) { }

		[Constructable]
		public PerfectEmerald( int amount ) : base( 0x3194 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public PerfectEmerald( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Turquoise : Item
	{
		[Constructable]
		public Turquoise() : this( 1 ) { }

		[Constructable]
		public Turquoise( int amountFrom, int amountTo ) : this( amountFrom + Utility.Random( amountTo - amountFrom + 1 ) ) { }

		[Constructable]
		public Turquoise( int amount ) : base( 0x3193 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Turquoise( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WhitePearl : Item
	{
		[Constructable]
		public WhitePearl() : this( 1 ) { }

		[Constructable]
		public WhitePearl( int amountFrom, int amountTo ) : this( amountFrom + Utility.Random( amountTo - amountFrom + 1 ) ) { }

		[Constructable]
		public WhitePearl( int amount ) : base( 0x3196 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public WhitePearl( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Cloth : Item
	{
		[Constructable]
		public Cloth() : this( 1 ) { }

		[Constructable]
		public Cloth( int amount ) : base( 0x1766 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Cloth( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Bone : Item
	{
		[Constructable]
		public Bone() : this( 1 ) { }

		[Constructable]
		public Bone( int amount ) : base( 0xF7E ) { Stackable = true; Amount = amount; Weight = 1.0; }

		public Bone( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Arrow : Item
	{
		[Constructable]
		public Arrow() : this( 1 ) { }

		[Constructable]
		public Arrow( int amount ) : base( 0xF3F ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Arrow( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Bandage : Item
	{
		[Constructable]
		public Bandage() : this( 1 ) { }

		/// <summary>
		/// The server's Bandage begins healing a chosen target on double-click; this stub has no
		/// OnDoubleClick, so a bandage here is only a stack with weight.
		/// </summary>
		[Constructable]
		public Bandage( int amount ) : base( 0xE21 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Bandage( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PowderOfTranslocation : Item
	{
		[Constructable]
		public PowderOfTranslocation() : this( 1 ) { }

		[Constructable]
		public PowderOfTranslocation( int amount ) : base( 0x26B8 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public PowderOfTranslocation( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Blight : Item
	{
		[Constructable]
		public Blight() : this( 1 ) { }

		[Constructable]
		public Blight( int amount ) : base( 0x3183 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Blight( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Corruption : Item
	{
		[Constructable]
		public Corruption() : this( 1 ) { }

		[Constructable]
		public Corruption( int amount ) : base( 0x3184 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Corruption( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Putrefaction : Item
	{
		[Constructable]
		public Putrefaction() : this( 1 ) { }

		[Constructable]
		public Putrefaction( int amount ) : base( 0x3185 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Putrefaction( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Taint : Item
	{
		[Constructable]
		public Taint() : this( 1 ) { }

		[Constructable]
		public Taint( int amount ) : base( 0x3187 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Taint( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Muculent : Item
	{
		[Constructable]
		public Muculent() : this( 1 ) { }

		[Constructable]
		public Muculent( int amount ) : base( 0x3188 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Muculent( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Scourge : Item
	{
		[Constructable]
		public Scourge() : this( 1 ) { }

		[Constructable]
		public Scourge( int amount ) : base( 0x3189 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Scourge( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DreadHornMane : Item
	{
		[Constructable]
		public DreadHornMane() : this( 1 ) { }

		[Constructable]
		public DreadHornMane( int amount ) : base( 0x318A ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public DreadHornMane( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DiseasedBark : Item
	{
		[Constructable]
		public DiseasedBark() : this( 1 ) { }

		[Constructable]
		public DiseasedBark( int amount ) : base( 0x318B ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public DiseasedBark( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GrizzledBones : Item
	{
		[Constructable]
		public GrizzledBones() : this( 1 ) { }

		[Constructable]
		public GrizzledBones( int amount ) : base( 0x318C ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public GrizzledBones( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EyeOfTheTravesty : Item
	{
		[Constructable]
		public EyeOfTheTravesty() : this( 1 ) { }

		[Constructable]
		public EyeOfTheTravesty( int amount ) : base( 0x318D ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public EyeOfTheTravesty( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class CapturedEssence : Item
	{
		[Constructable]
		public CapturedEssence() : this( 1 ) { }

		[Constructable]
		public CapturedEssence( int amount ) : base( 0x318E ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public CapturedEssence( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BarkFragment : Item
	{
		[Constructable]
		public BarkFragment() : this( 1 ) { }

		[Constructable]
		public BarkFragment( int amount ) : base( 0x318F ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public BarkFragment( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ParasiticPlant : Item
	{
		[Constructable]
		public ParasiticPlant() : this( 1 ) { }

		[Constructable]
		public ParasiticPlant( int amount ) : base( 0x3190 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public ParasiticPlant( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LuminescentFungi : Item
	{
		[Constructable]
		public LuminescentFungi() : this( 1 ) { }

		[Constructable]
		public LuminescentFungi( int amount ) : base( 0x3191 ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public LuminescentFungi( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Switch : Item
	{
		[Constructable]
		public Switch() : this( 1 ) { }

		[Constructable]
		public Switch( int amount ) : base( 0x2F5F ) { Stackable = true; Amount = amount; Weight = 0.1; }

		public Switch( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Apple : Food
	{
		[Constructable]
		public Apple() : this( 1 ) { }

		[Constructable]
		public Apple( int amount ) : base( amount, 0x9D0 ) { }

		public Apple( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Carrot : Food
	{
		[Constructable]
		public Carrot() : this( 1 ) { }

		[Constructable]
		public Carrot( int amount ) : base( amount, 0xC78 ) { }

		public Carrot( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class CheeseWedge : Food
	{
		[Constructable]
		public CheeseWedge() : this( 1 ) { }

		[Constructable]
		public CheeseWedge( int amount ) : base( amount, 0x97D ) { }

		public CheeseWedge( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class CookedBird : Food
	{
		[Constructable]
		public CookedBird() : this( 1 ) { }

		[Constructable]
		public CookedBird( int amount ) : base( amount, 0x9B7 ) { }

		public CookedBird( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EarOfCorn : Food
	{
		[Constructable]
		public EarOfCorn() : this( 1 ) { }

		[Constructable]
		public EarOfCorn( int amount ) : base( amount, 0xC81 ) { }

		public EarOfCorn( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FrenchBread : Food
	{
		[Constructable]
		public FrenchBread() : this( 1 ) { }

		[Constructable]
		public FrenchBread( int amount ) : base( amount, 0x98C ) { }

		public FrenchBread( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Ham : Food
	{
		[Constructable]
		public Ham() : this( 1 ) { }

		[Constructable]
		public Ham( int amount ) : base( amount, 0x9C9 ) { }

		public Ham( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Onion : Food
	{
		[Constructable]
		public Onion() : this( 1 ) { }

		[Constructable]
		public Onion( int amount ) : base( amount, 0xC6D ) { }

		public Onion( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Pumpkin : Food
	{
		[Constructable]
		public Pumpkin() : this( 1 ) { }

		[Constructable]
		public Pumpkin( int amount ) : base( amount, 0xC6A ) { }

		public Pumpkin( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RawFishSteak : Food
	{
		[Constructable]
		public RawFishSteak() : this( 1 ) { }

		[Constructable]
		public RawFishSteak( int amount ) : base( amount, 0x97A ) { }

		public RawFishSteak( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Squash : Food
	{
		[Constructable]
		public Squash() : this( 1 ) { }

		[Constructable]
		public Squash( int amount ) : base( amount, 0xC72 ) { }

		public Squash( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Turnip : Food
	{
		[Constructable]
		public Turnip() : this( 1 ) { }

		[Constructable]
		public Turnip( int amount ) : base( amount, 0xD3A ) { }

		public Turnip( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Jellybeans : Food
	{
		[Constructable]
		public Jellybeans() : this( 1 ) { }

		[Constructable]
		public Jellybeans( int amount ) : base( amount, 0x468C ) { }

		public Jellybeans( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WrappedCandy : Food
	{
		[Constructable]
		public WrappedCandy() : this( 1 ) { }

		[Constructable]
		public WrappedCandy( int amount ) : base( amount, 0x469E ) { }

		public WrappedCandy( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class NougatSwirl : Food
	{
		[Constructable]
		public NougatSwirl() : this( 1 ) { }

		[Constructable]
		public NougatSwirl( int amount ) : base( amount, 0x4690 ) { }

		public NougatSwirl( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Taffy : Food
	{
		[Constructable]
		public Taffy() : this( 1 ) { }

		[Constructable]
		public Taffy( int amount ) : base( amount, 0x469D ) { }

		public Taffy( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
