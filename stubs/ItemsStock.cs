// Stand-in for the host game server's stock non-equipment items: decorations, trophies, boss
// drops, instruments, addon deeds, tools, books and reagent bags: a name, a graphic and
// Serialize/Deserialize, plus the few values their callers set.
using System;

namespace Server.Items
{
	public class AbbatoirAddon : BaseAddon
	{
		[Constructable]
		public AbbatoirAddon()
		{
			AddComponent( new AddonComponent( 0x120E ), -1, -1, 0 );
			AddComponent( new AddonComponent( 0x120F ), 0, -1, 0 );
			AddComponent( new AddonComponent( 0x1210 ), 1, -1, 0 );
			AddComponent( new AddonComponent( 0x1215 ), -1, 0, 0 );
			AddComponent( new AddonComponent( 0x1216 ), 0, 0, 0 );
			AddComponent( new AddonComponent( 0x1211 ), 1, 0, 0 );
			AddComponent( new AddonComponent( 0x1214 ), -1, 1, 0 );
			AddComponent( new AddonComponent( 0x1213 ), 0, 1, 0 );
			AddComponent( new AddonComponent( 0x1212 ), 1, 1, 0 );
		}

		public AbbatoirAddon( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PetParrotStatue : Item
	{
		[Constructable]
		public PetParrotStatue() : this( 0 ) { }

		[Constructable]
		public PetParrotStatue( int hue ) : base( 0x20EE ) { Name = "a pet parrot"; Hue = hue; Weight = 1.0; }

		public PetParrotStatue( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// A plain Item that keeps only Title and Author; the library BlueBook is a writable BaseBook
	/// with pages, which this stub neither holds nor saves.
	/// </summary>
	public class BlueBook : Item
	{
		public string Title { get; set; }
		public string Author { get; set; }

		[Constructable]
		public BlueBook() : base( 0xFF2 ) { Weight = 1.0; }

		public BlueBook( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( Title ); writer.Write( Author ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Title = reader.ReadString(); Author = reader.ReadString(); }
	}

	/// <summary>
	/// No use handler here. The library bag sends a targeted item to its user's bank box and spends
	/// a charge. In this stub, Charges is only stored and saved.
	/// </summary>
	public class BagOfSending : Item
	{
		public int Charges { get; set; }

		[Constructable]
		public BagOfSending() : base( 0xE76 ) { Name = "a bag of sending"; Hue = 0x8AD; Charges = 30; Weight = 2.0; }

		public BagOfSending( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( Charges ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Charges = reader.ReadInt(); }
	}

	public class BagOfReagents : Bag
	{
		[Constructable]
		public BagOfReagents() : this( 50 ) { }

		[Constructable]
		public BagOfReagents( int amount )
		{
			DropItem( new BlackPearl( amount ) );
			DropItem( new Bloodmoss( amount ) );
			DropItem( new Garlic( amount ) );
			DropItem( new Ginseng( amount ) );
			DropItem( new MandrakeRoot( amount ) );
			DropItem( new Nightshade( amount ) );
			DropItem( new SulfurousAsh( amount ) );
			DropItem( new SpidersSilk( amount ) );
		}

		public BagOfReagents( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// The library bag holds bat wing, grave dust, daemon blood, nox crystal and pig iron. This
	/// stub drops only three stacks, and one of them is Nightshade, a mage reagent.
	/// </summary>
	public class BagOfNecroReagents : Bag
	{
		[Constructable]
		public BagOfNecroReagents() : this( 50 ) { }

		[Constructable]
		public BagOfNecroReagents( int amount )
		{
			DropItem( new BatWing( amount ) );
			DropItem( new GraveDust( amount ) );
			DropItem( new Nightshade( amount ) );
		}

		public BagOfNecroReagents( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// Bonus is only stored and saved here. The library hammer raises its wearer's Blacksmithy
	/// skill by Bonus while it is equipped, and this stub never does.
	/// </summary>
	public class AncientSmithyHammer : BaseTool
	{
		public int Bonus { get; set; }

		[Constructable]
		public AncientSmithyHammer( int bonus ) : this( bonus, 600 ) { }

		[Constructable]
		public AncientSmithyHammer( int bonus, int uses ) : base( uses, 0x13E4 ) { Bonus = bonus; Hue = 0x482; Name = "ancient smithy hammer"; }

		public AncientSmithyHammer( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( Bonus ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Bonus = reader.ReadInt(); }
	}

	public class BonePile : Item
	{
		[Constructable]
		public BonePile() : base( 0x1B09 ) { Weight = 10.0; }

		public BonePile( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RibCage : Item
	{
		[Constructable]
		public RibCage() : base( 0x1B17 ) { Weight = 5.0; }

		public RibCage( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DecorativeTopiary : Item
	{
		[Constructable]
		public DecorativeTopiary() : base( 0x2378 ) { Weight = 10.0; }

		public DecorativeTopiary( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FestiveCactus : Item
	{
		[Constructable]
		public FestiveCactus() : base( 0x2376 ) { Weight = 10.0; }

		public FestiveCactus( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Snowman : Item
	{
		[Constructable]
		public Snowman() : base( 0x2328 ) { Weight = 10.0; }

		public Snowman( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SnowyTree : Item
	{
		[Constructable]
		public SnowyTree() : base( 0x2377 ) { Weight = 10.0; }

		public SnowyTree( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RedPoinsettia : Item
	{
		[Constructable]
		public RedPoinsettia() : base( 0x2330 ) { Weight = 10.0; }

		public RedPoinsettia( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WhitePoinsettia : Item
	{
		[Constructable]
		public WhitePoinsettia() : base( 0x2331 ) { Weight = 10.0; }

		public WhitePoinsettia( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HalloweenGuillotine : Item
	{
		[Constructable]
		public HalloweenGuillotine() : base( 0x3F27 ) { Weight = 5.0; }

		public HalloweenGuillotine( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PumpkinScareCrow : Item
	{
		[Constructable]
		public PumpkinScareCrow() : base( 0x469B ) { Weight = 5.0; }

		public PumpkinScareCrow( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class TombstoneOfTheDamned : Item
	{
		[Constructable]
		public TombstoneOfTheDamned() : base( 0xED4 ) { Name = "Tombstone of the Damned"; Weight = 5.0; }

		public TombstoneOfTheDamned( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class TenthAnniversarySculpture : Item
	{
		[Constructable]
		public TenthAnniversarySculpture() : base( 0x3BB3 ) { Name = "10th Anniversary Sculpture"; Weight = 5.0; }

		public TenthAnniversarySculpture( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MaggotMound : Item
	{
		[Constructable]
		public MaggotMound() : base( 0x1B1B ) { Name = "maggot mound"; }

		public MaggotMound( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GrizzledSkullCollection : Item
	{
		[Constructable]
		public GrizzledSkullCollection() : base( 0x21FC ) { Name = "grizzled skull collection"; }

		public GrizzledSkullCollection( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class TragicRemains : Item
	{
		[Constructable]
		public TragicRemains() : base( 0x1B1D ) { Name = "tragic remains"; }

		public TragicRemains( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class TravestyShells : Item
	{
		[Constructable]
		public TravestyShells() : base( 0x1F13 ) { Name = "Travesty's shells"; }

		public TravestyShells( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class TeakwoodTray : Item
	{
		[Constructable]
		public TeakwoodTray() : base( 0x991 ) { Name = "teakwood tray"; }

		public TeakwoodTray( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ImprisonedDogCrystal : Item
	{
		[Constructable]
		public ImprisonedDogCrystal() : base( 0x1F19 ) { Name = "imprisoned dog crystal"; }

		public ImprisonedDogCrystal( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class IrkBrain : Item
	{
		[Constructable]
		public IrkBrain() : base( 0x1CF0 ) { Name = "Irk's brain"; }

		public IrkBrain( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GrizzleGob : Item
	{
		[Constructable]
		public GrizzleGob() : base( 0x1C11 ) { Name = "Grizzle's gob"; }

		public GrizzleGob( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MangledDreadHorn : Item
	{
		[Constructable]
		public MangledDreadHorn() : base( 0x315A ) { Name = "mangled Dread Horn"; }

		public MangledDreadHorn( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PristineDreadHorn : Item
	{
		[Constructable]
		public PristineDreadHorn() : base( 0x315A ) { Name = "pristine Dread Horn"; }

		public PristineDreadHorn( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RuinedTapestry : Item
	{
		[Constructable]
		public RuinedTapestry() : base( 0x4699 ) { Name = "ruined tapestry"; }

		public RuinedTapestry( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FabledFishingNet : Item
	{
		[Constructable]
		public FabledFishingNet() : base( 0xDCA ) { Name = "fabled fishing net"; Hue = 0x481; }

		public FabledFishingNet( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class mapoftheknownworld : Item
	{
		[Constructable]
		public mapoftheknownworld() : base( 0x14EB ) { Name = "map of the known world"; }

		public mapoftheknownworld( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// Only a name and a graphic. The library message in a bottle also keeps a target map, location
	/// and level, and shows its message on use; this stub has none of that.
	/// </summary>
	public class SOS : Item
	{
		[Constructable]
		public SOS() : base( 0x14EE ) { Name = "a message in a bottle"; }

		public SOS( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BallOfSummoning : Item
	{
		[Constructable]
		public BallOfSummoning() : base( 0xE2E ) { Name = "crystal ball of pet summoning"; }

		public BallOfSummoning( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BambooFlute : Item
	{
		[Constructable]
		public BambooFlute() : base( 0x2805 ) { Name = "bamboo flute"; }

		public BambooFlute( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class IolosLute : Item
	{
		[Constructable]
		public IolosLute() : base( 0xEB3 ) { Name = "Iolo's lute"; }

		public IolosLute( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ShipModelOfTheHMSCape : Item
	{
		[Constructable]
		public ShipModelOfTheHMSCape() : base( 0x14F3 ) { Name = "Ship Model of the HMS Cape"; }

		public ShipModelOfTheHMSCape( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AncientUrn : Item
	{
		[Constructable]
		public AncientUrn() : base( 0x241D ) { Name = "Ancient Urn"; }

		public AncientUrn( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DreadsFlute : Item
	{
		[Constructable]
		public DreadsFlute() : base( 0x315C ) { Name = "Dread's flute"; }

		public DreadsFlute( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// No use handler. The library deed targets a piece of clothing and blesses it, while this one
	/// does nothing when used.
	/// </summary>
	public class ClothingBlessDeed : Item
	{
		[Constructable]
		public ClothingBlessDeed() : base( 0x14F0 ) { Name = "a clothing bless deed"; LootType = LootType.Blessed; }

		public ClothingBlessDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// This deed and every deed after it set only a Name. Each library deed overrides Addon to
	/// build its furniture, and no such override is here.
	/// </summary>
	public class AnvilEastDeed : BaseAddonDeed
	{
		[Constructable]
		public AnvilEastDeed() { Name = "anvil (east) deed"; }

		public AnvilEastDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AnvilSouthDeed : BaseAddonDeed
	{
		[Constructable]
		public AnvilSouthDeed() { Name = "anvil (south) deed"; }

		public AnvilSouthDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BrownBearRugEastDeed : BaseAddonDeed
	{
		[Constructable]
		public BrownBearRugEastDeed() { Name = "brown bear rug (east) deed"; }

		public BrownBearRugEastDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BrownBearRugSouthDeed : BaseAddonDeed
	{
		[Constructable]
		public BrownBearRugSouthDeed() { Name = "brown bear rug (south) deed"; }

		public BrownBearRugSouthDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PolarBearRugEastDeed : BaseAddonDeed
	{
		[Constructable]
		public PolarBearRugEastDeed() { Name = "polar bear rug (east) deed"; }

		public PolarBearRugEastDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PolarBearRugSouthDeed : BaseAddonDeed
	{
		[Constructable]
		public PolarBearRugSouthDeed() { Name = "polar bear rug (south) deed"; }

		public PolarBearRugSouthDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DarkFlowerTapestryEastDeed : BaseAddonDeed
	{
		[Constructable]
		public DarkFlowerTapestryEastDeed() { Name = "dark flower tapestry (east) deed"; }

		public DarkFlowerTapestryEastDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DarkFlowerTapestrySouthDeed : BaseAddonDeed
	{
		[Constructable]
		public DarkFlowerTapestrySouthDeed() { Name = "dark flower tapestry (south) deed"; }

		public DarkFlowerTapestrySouthDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LightFlowerTapestryEastDeed : BaseAddonDeed
	{
		[Constructable]
		public LightFlowerTapestryEastDeed() { Name = "light flower tapestry (east) deed"; }

		public LightFlowerTapestryEastDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LightFlowerTapestrySouthDeed : BaseAddonDeed
	{
		[Constructable]
		public LightFlowerTapestrySouthDeed() { Name = "light flower tapestry (south) deed"; }

		public LightFlowerTapestrySouthDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SmallStretchedHideEastDeed : BaseAddonDeed
	{
		[Constructable]
		public SmallStretchedHideEastDeed() { Name = "small stretched hide (east) deed"; }

		public SmallStretchedHideEastDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SmallStretchedHideSouthDeed : BaseAddonDeed
	{
		[Constructable]
		public SmallStretchedHideSouthDeed() { Name = "small stretched hide (south) deed"; }

		public SmallStretchedHideSouthDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MediumStretchedHideEastDeed : BaseAddonDeed
	{
		[Constructable]
		public MediumStretchedHideEastDeed() { Name = "medium stretched hide (east) deed"; }

		public MediumStretchedHideEastDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MediumStretchedHideSouthDeed : BaseAddonDeed
	{
		[Constructable]
		public MediumStretchedHideSouthDeed() { Name = "medium stretched hide (south) deed"; }

		public MediumStretchedHideSouthDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// Neither this tool nor any of the tools below overrides CraftSystem. The library smith hammer
	/// and sledge hammer use blacksmithy, and the runic hammer, sewing kit and fletching kit use
	/// blacksmithy, tailoring and bowcraft.
	/// </summary>
	public class SmithHammer : BaseTool
	{
		[Constructable]
		public SmithHammer() : base( 0x13E3 ) { }

		[Constructable]
		public SmithHammer( int uses ) : base( uses, 0x13E3 ) { }

		public SmithHammer( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SledgeHammer : BaseTool
	{
		[Constructable]
		public SledgeHammer() : base( 0xFB5 ) { }

		[Constructable]
		public SledgeHammer( int uses ) : base( uses, 0xFB5 ) { }

		public SledgeHammer( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// A BaseTool here, while the library pickaxe is an axe weapon that also mines. Both its weapon
	/// values and its mining use are absent in this stub.
	/// </summary>
	public class Pickaxe : BaseTool
	{
		[Constructable]
		public Pickaxe() : base( 0xE86 ) { }

		[Constructable]
		public Pickaxe( int uses ) : base( uses, 0xE86 ) { }

		public Pickaxe( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SturdyShovel : BaseTool
	{
		[Constructable]
		public SturdyShovel() : this( 50 ) { }

		[Constructable]
		public SturdyShovel( int uses ) : base( uses, 0xF39 ) { }

		public SturdyShovel( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ProspectorsTool : BaseTool
	{
		[Constructable]
		public ProspectorsTool() : this( 50 ) { }

		[Constructable]
		public ProspectorsTool( int uses ) : base( uses, 0xFB4 ) { }

		public ProspectorsTool( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PowderOfTemperament : BaseTool
	{
		[Constructable]
		public PowderOfTemperament() : this( 50 ) { }

		[Constructable]
		public PowderOfTemperament( int uses ) : base( uses, 0x4102 ) { }

		public PowderOfTemperament( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RunicHammer : BaseRunicTool
	{
		public RunicHammer( CraftResource resource ) : base( resource, 0x13E3 ) { }
		public RunicHammer( CraftResource resource, int uses ) : base( resource, uses, 0x13E3 ) { }

		public RunicHammer( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RunicSewingKit : BaseRunicTool
	{
		public RunicSewingKit( CraftResource resource ) : base( resource, 0xF9D ) { }
		public RunicSewingKit( CraftResource resource, int uses ) : base( resource, uses, 0xF9D ) { }

		public RunicSewingKit( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RunicFletchingKit : BaseRunicTool
	{
		public RunicFletchingKit( CraftResource resource ) : base( resource, 0x1022 ) { }
		public RunicFletchingKit( CraftResource resource, int uses ) : base( resource, uses, 0x1022 ) { }

		public RunicFletchingKit( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
