// Stand-in for the host game server's armour: BaseArmor and BaseShield (attributes, resistances,
// resource, quality and durability held and saved), and the stock armour, shields and armour
// artifacts the scripts name.
using System;

namespace Server.Items
{
	public abstract class BaseArmor : Item
	{
		private AosAttributes m_Attributes = new AosAttributes();
		private AosArmorAttributes m_ArmorAttributes = new AosArmorAttributes();
		private AosSkillBonuses m_SkillBonuses = new AosSkillBonuses();
		private int m_StrReq = -1;

		public AosAttributes Attributes { get { return m_Attributes; } }
		public AosArmorAttributes ArmorAttributes { get { return m_ArmorAttributes; } }
		public AosSkillBonuses SkillBonuses { get { return m_SkillBonuses; } }

		public CraftResource Resource { get; set; }
		public ArmorQuality Quality { get; set; }
		public Mobile Crafter { get; set; }
		public int HitPoints { get; set; }
		public int MaxHitPoints { get; set; }
		public int PhysicalBonus { get; set; }
		public int FireBonus { get; set; }
		public int ColdBonus { get; set; }
		public int PoisonBonus { get; set; }
		public int EnergyBonus { get; set; }

		public virtual int BasePhysicalResistance { get { return 0; } }
		public virtual int BaseFireResistance { get { return 0; } }
		public virtual int BaseColdResistance { get { return 0; } }
		public virtual int BasePoisonResistance { get { return 0; } }
		public virtual int BaseEnergyResistance { get { return 0; } }
		public virtual int AosStrReq { get { return 0; } }
		public virtual int InitMinHits { get { return 31; } }
		public virtual int InitMaxHits { get { return 110; } }

		/// <summary>
		/// Each resistance here is only the base value plus the bonus. The library's armour also
		/// adds what its resource grants, so in this stub a piece of coloured ore resists no more
		/// than iron.
		/// </summary>
		public int PhysicalResistance { get { return BasePhysicalResistance + PhysicalBonus; } }
		public int FireResistance { get { return BaseFireResistance + FireBonus; } }
		public int ColdResistance { get { return BaseColdResistance + ColdBonus; } }
		public int PoisonResistance { get { return BasePoisonResistance + PoisonBonus; } }
		public int EnergyResistance { get { return BaseEnergyResistance + EnergyBonus; } }
		public int StrRequirement { get { return m_StrReq == -1 ? AosStrReq : m_StrReq; } set { m_StrReq = value; } }

		public BaseArmor( int itemID ) : base( itemID )
		{
			// This stub starts every piece as Iron, leather and bone armour included. The library
			// instead starts each piece at its type's default resource, such as leather for
			// leather armour, and hues it to match.
			Resource = CraftResource.Iron;
			Quality = ArmorQuality.Regular;
			HitPoints = MaxHitPoints = Utility.RandomMinMax( InitMinHits, InitMaxHits );
		}

		public BaseArmor( Serial serial ) : base( serial ) { }

		/// <summary>Takes off what a mobile may no longer wear.</summary>
		public static void ValidateMobile( Mobile m ) { }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 ); // version
			m_Attributes.Serialize( writer );
			m_ArmorAttributes.Serialize( writer );
			m_SkillBonuses.Serialize( writer );
			writer.Write( (int)Resource );
			writer.Write( (int)Quality );
			writer.Write( Crafter );
			writer.Write( HitPoints );
			writer.Write( MaxHitPoints );
			writer.Write( PhysicalBonus );
			writer.Write( FireBonus );
			writer.Write( ColdBonus );
			writer.Write( PoisonBonus );
			writer.Write( EnergyBonus );
			writer.Write( m_StrReq );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			m_Attributes.Deserialize( reader );
			m_ArmorAttributes.Deserialize( reader );
			m_SkillBonuses.Deserialize( reader );
			Resource = (CraftResource)reader.ReadInt();
			Quality = (ArmorQuality)reader.ReadInt();
			Crafter = reader.ReadMobile();
			HitPoints = reader.ReadInt();
			MaxHitPoints = reader.ReadInt();
			PhysicalBonus = reader.ReadInt();
			FireBonus = reader.ReadInt();
			ColdBonus = reader.ReadInt();
			PoisonBonus = reader.ReadInt();
			EnergyBonus = reader.ReadInt();
			m_StrReq = reader.ReadInt();
		}
	}

	public abstract class BaseShield : BaseArmor
	{
		public BaseShield( int itemID ) : base( itemID ) { Layer = Layer.TwoHanded; }
		public BaseShield( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LeatherGlovesOfMining : BaseArmor
	{
		/// <summary>
		/// This stub only stores and saves the bonus. The library's mining gloves also raise the
		/// wearer's Mining skill by it while they are worn.
		/// </summary>
		public int Bonus { get; set; }

		[Constructable]
		public LeatherGlovesOfMining( int bonus ) : base( 0x13C6 ) { Layer = Layer.Gloves; Bonus = bonus; }
		public LeatherGlovesOfMining( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( Bonus ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Bonus = reader.ReadInt(); }
	}

	public class PlateChest : BaseArmor
	{
		[Constructable]
		public PlateChest() : base( 0x1415 ) { Layer = Layer.InnerTorso; }
		public PlateChest( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlateArms : BaseArmor
	{
		[Constructable]
		public PlateArms() : base( 0x1410 ) { Layer = Layer.Arms; }
		public PlateArms( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlateLegs : BaseArmor
	{
		[Constructable]
		public PlateLegs() : base( 0x1411 ) { Layer = Layer.Pants; }
		public PlateLegs( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlateGloves : BaseArmor
	{
		[Constructable]
		public PlateGloves() : base( 0x1414 ) { Layer = Layer.Gloves; }
		public PlateGloves( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlateGorget : BaseArmor
	{
		[Constructable]
		public PlateGorget() : base( 0x1413 ) { Layer = Layer.Neck; }
		public PlateGorget( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlateHelm : BaseArmor
	{
		[Constructable]
		public PlateHelm() : base( 0x1412 ) { Layer = Layer.Helm; }
		public PlateHelm( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ChainChest : BaseArmor
	{
		[Constructable]
		public ChainChest() : base( 0x13BF ) { Layer = Layer.InnerTorso; }
		public ChainChest( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ChainLegs : BaseArmor
	{
		[Constructable]
		public ChainLegs() : base( 0x13BE ) { Layer = Layer.Pants; }
		public ChainLegs( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ChainCoif : BaseArmor
	{
		[Constructable]
		public ChainCoif() : base( 0x13BB ) { Layer = Layer.Helm; }
		public ChainCoif( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BoneArms : BaseArmor
	{
		[Constructable]
		public BoneArms() : base( 0x144E ) { Layer = Layer.Arms; }
		public BoneArms( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BoneGloves : BaseArmor
	{
		[Constructable]
		public BoneGloves() : base( 0x1450 ) { Layer = Layer.Gloves; }
		public BoneGloves( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BoneHelm : BaseArmor
	{
		[Constructable]
		public BoneHelm() : base( 0x1451 ) { Layer = Layer.Helm; }
		public BoneHelm( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BoneLegs : BaseArmor
	{
		[Constructable]
		public BoneLegs() : base( 0x1452 ) { Layer = Layer.Pants; }
		public BoneLegs( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class StuddedChest : BaseArmor
	{
		[Constructable]
		public StuddedChest() : base( 0x13DB ) { Layer = Layer.InnerTorso; }
		public StuddedChest( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class StuddedGloves : BaseArmor
	{
		[Constructable]
		public StuddedGloves() : base( 0x13D5 ) { Layer = Layer.Gloves; }
		public StuddedGloves( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FemaleStuddedChest : BaseArmor
	{
		[Constructable]
		public FemaleStuddedChest() : base( 0x1C02 ) { Layer = Layer.InnerTorso; }
		public FemaleStuddedChest( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LeatherArms : BaseArmor
	{
		[Constructable]
		public LeatherArms() : base( 0x13CD ) { Layer = Layer.Arms; }
		public LeatherArms( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LeatherGloves : BaseArmor
	{
		[Constructable]
		public LeatherGloves() : base( 0x13C6 ) { Layer = Layer.Gloves; }
		public LeatherGloves( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LeatherNinjaPants : BaseArmor
	{
		[Constructable]
		public LeatherNinjaPants() : base( 0x2791 ) { Layer = Layer.Pants; }
		public LeatherNinjaPants( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LightPlateJingasa : BaseArmor
	{
		[Constructable]
		public LightPlateJingasa() : base( 0x2781 ) { Layer = Layer.Helm; }
		public LightPlateJingasa( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WoodlandGloves : BaseArmor
	{
		[Constructable]
		public WoodlandGloves() : base( 0x2B6A ) { Layer = Layer.Gloves; }
		public WoodlandGloves( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WoodlandGorget : BaseArmor
	{
		[Constructable]
		public WoodlandGorget() : base( 0x2B69 ) { Layer = Layer.Neck; }
		public WoodlandGorget( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WoodenKiteShield : BaseShield
	{
		[Constructable]
		public WoodenKiteShield() : base( 0x1B79 ) { }
		public WoodenKiteShield( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Aegis : BaseShield
	{
		/// <summary>
		/// Artifacts in this stub get only a name. The library's pieces also carry their own hue,
		/// attributes and resistances, none of which are set here.
		/// </summary>
		[Constructable]
		public Aegis() : base( 0x1B76 ) { Name = "Aegis"; }
		public Aegis( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ShieldOfInvulnerability : BaseShield
	{
		[Constructable]
		public ShieldOfInvulnerability() : base( 0x1BC4 ) { Name = "Shield of Invulnerability"; }
		public ShieldOfInvulnerability( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SentinelsGuard : BaseShield
	{
		[Constructable]
		public SentinelsGuard() : base( 0x1BC3 ) { Name = "Sentinel's Guard"; }
		public SentinelsGuard( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AegisOfGrace : PlateHelm
	{
		[Constructable]
		public AegisOfGrace() { Name = "Aegis of Grace"; }
		public AegisOfGrace( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HelmOfSwiftness : PlateHelm
	{
		[Constructable]
		public HelmOfSwiftness() { Name = "Helm of Swiftness"; }
		public HelmOfSwiftness( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MalekisHonor : PlateHelm
	{
		[Constructable]
		public MalekisHonor() { Name = "Maleki's Honor"; }
		public MalekisHonor( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FeyLeggings : ChainLegs
	{
		[Constructable]
		public FeyLeggings() { Name = "Fey Leggings"; }
		public FeyLeggings( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GauntletsOfNobility : PlateGloves
	{
		[Constructable]
		public GauntletsOfNobility() { Name = "Gauntlets of Nobility"; }
		public GauntletsOfNobility( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BrightsightLenses : BaseArmor
	{
		[Constructable]
		public BrightsightLenses() : base( 0x2FB8 ) { Name = "Brightsight Lenses"; Layer = Layer.Helm; }
		public BrightsightLenses( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ArmsOfCompassion : PlateArms
	{
		[Constructable]
		public ArmsOfCompassion() { Name = "Arms of Compassion"; }
		public ArmsOfCompassion( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BreastplateOfJustice : PlateChest
	{
		[Constructable]
		public BreastplateOfJustice() { Name = "Breastplate of Justice"; }
		public BreastplateOfJustice( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GauntletsOfValor : PlateGloves
	{
		[Constructable]
		public GauntletsOfValor() { Name = "Gauntlets of Valor"; }
		public GauntletsOfValor( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GorgetOfHonesty : PlateGorget
	{
		[Constructable]
		public GorgetOfHonesty() { Name = "Gorget of Honesty"; }
		public GorgetOfHonesty( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HelmOfSpirituality : PlateHelm
	{
		[Constructable]
		public HelmOfSpirituality() { Name = "Helm of Spirituality"; }
		public HelmOfSpirituality( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LegsOfHonor : PlateLegs
	{
		[Constructable]
		public LegsOfHonor() { Name = "Legs of Honor"; }
		public LegsOfHonor( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SolleretsOfSacrifice : BaseArmor
	{
		[Constructable]
		public SolleretsOfSacrifice() : base( 0x2B13 ) { Name = "Sollerets of Sacrifice"; Layer = Layer.Shoes; }
		public SolleretsOfSacrifice( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Stormgrip : BaseArmor
	{
		[Constructable]
		public Stormgrip() : base( 0x2792 ) { Name = "Stormgrip"; Layer = Layer.Gloves; }
		public Stormgrip( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BrambleCoat : BaseArmor
	{
		[Constructable]
		public BrambleCoat() : base( 0x2B67 ) { Name = "Bramble Coat"; Layer = Layer.InnerTorso; }
		public BrambleCoat( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class IronwoodCrown : BaseArmor
	{
		[Constructable]
		public IronwoodCrown() : base( 0x2B71 ) { Name = "Ironwood Crown"; Layer = Layer.Helm; }
		public IronwoodCrown( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SongWovenMantle : BaseArmor
	{
		[Constructable]
		public SongWovenMantle() : base( 0x2B6C ) { Name = "Song Woven Mantle"; Layer = Layer.Arms; }
		public SongWovenMantle( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SpellWovenBritches : BaseArmor
	{
		[Constructable]
		public SpellWovenBritches() : base( 0x2B6B ) { Name = "Spell Woven Britches"; Layer = Layer.Pants; }
		public SpellWovenBritches( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class StitchersMittens : BaseArmor
	{
		[Constructable]
		public StitchersMittens() : base( 0x2B6A ) { Name = "Stitcher's Mittens"; Layer = Layer.Gloves; }
		public StitchersMittens( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlateOfHonorArms : PlateArms
	{
		[Constructable]
		public PlateOfHonorArms() { Name = "Plate of Honor arms"; }
		public PlateOfHonorArms( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlateOfHonorChest : PlateChest
	{
		[Constructable]
		public PlateOfHonorChest() { Name = "Plate of Honor chest"; }
		public PlateOfHonorChest( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlateOfHonorGloves : PlateGloves
	{
		[Constructable]
		public PlateOfHonorGloves() { Name = "Plate of Honor gloves"; }
		public PlateOfHonorGloves( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlateOfHonorGorget : PlateGorget
	{
		[Constructable]
		public PlateOfHonorGorget() { Name = "Plate of Honor gorget"; }
		public PlateOfHonorGorget( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlateOfHonorHelm : PlateHelm
	{
		[Constructable]
		public PlateOfHonorHelm() { Name = "Plate of Honor helm"; }
		public PlateOfHonorHelm( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlateOfHonorLegs : PlateLegs
	{
		[Constructable]
		public PlateOfHonorLegs() { Name = "Plate of Honor legs"; }
		public PlateOfHonorLegs( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MyrmidonArms : PlateArms
	{
		[Constructable]
		public MyrmidonArms() { Name = "Myrmidon arms"; }
		public MyrmidonArms( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MyrmidonChest : PlateChest
	{
		[Constructable]
		public MyrmidonChest() { Name = "Myrmidon chest"; }
		public MyrmidonChest( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MyrmidonGloves : PlateGloves
	{
		[Constructable]
		public MyrmidonGloves() { Name = "Myrmidon gloves"; }
		public MyrmidonGloves( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MyrmidonGorget : PlateGorget
	{
		[Constructable]
		public MyrmidonGorget() { Name = "Myrmidon gorget"; }
		public MyrmidonGorget( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MyrmidonHelm : PlateHelm
	{
		[Constructable]
		public MyrmidonHelm() { Name = "Myrmidon helm"; }
		public MyrmidonHelm( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MyrmidonLegs : PlateLegs
	{
		[Constructable]
		public MyrmidonLegs() { Name = "Myrmidon legs"; }
		public MyrmidonLegs( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AcolyteArms : BaseArmor
	{
		[Constructable]
		public AcolyteArms() : base( 0x13DC ) { Name = "Acolyte arms"; Layer = Layer.Arms; }
		public AcolyteArms( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AcolyteChest : StuddedChest
	{
		[Constructable]
		public AcolyteChest() { Name = "Acolyte chest"; }
		public AcolyteChest( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AcolyteGloves : StuddedGloves
	{
		[Constructable]
		public AcolyteGloves() { Name = "Acolyte gloves"; }
		public AcolyteGloves( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AcolyteLegs : BaseArmor
	{
		[Constructable]
		public AcolyteLegs() : base( 0x13DA ) { Name = "Acolyte legs"; Layer = Layer.Pants; }
		public AcolyteLegs( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DeathEssenceArms : LeatherArms
	{
		[Constructable]
		public DeathEssenceArms() { Name = "Death Essence arms"; }
		public DeathEssenceArms( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DeathEssenceChest : BaseArmor
	{
		[Constructable]
		public DeathEssenceChest() : base( 0x13CC ) { Name = "Death Essence chest"; Layer = Layer.InnerTorso; }
		public DeathEssenceChest( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DeathEssenceGloves : LeatherGloves
	{
		[Constructable]
		public DeathEssenceGloves() { Name = "Death Essence gloves"; }
		public DeathEssenceGloves( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DeathEssenceHelm : BaseArmor
	{
		[Constructable]
		public DeathEssenceHelm() : base( 0x1DB9 ) { Name = "Death Essence helm"; Layer = Layer.Helm; }
		public DeathEssenceHelm( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DeathEssenceLegs : BaseArmor
	{
		[Constructable]
		public DeathEssenceLegs() : base( 0x13CB ) { Name = "Death Essence legs"; Layer = Layer.Pants; }
		public DeathEssenceLegs( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MageArmorArms : LeatherArms
	{
		[Constructable]
		public MageArmorArms() { Name = "Mage armor arms"; }
		public MageArmorArms( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MageArmorChest : BaseArmor
	{
		[Constructable]
		public MageArmorChest() : base( 0x13CC ) { Name = "Mage armor chest"; Layer = Layer.InnerTorso; }
		public MageArmorChest( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MageArmorGloves : LeatherGloves
	{
		[Constructable]
		public MageArmorGloves() { Name = "Mage armor gloves"; }
		public MageArmorGloves( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MageArmorLegs : BaseArmor
	{
		[Constructable]
		public MageArmorLegs() : base( 0x13CB ) { Name = "Mage armor legs"; Layer = Layer.Pants; }
		public MageArmorLegs( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GrizzleArms : BoneArms
	{
		[Constructable]
		public GrizzleArms() { Name = "Grizzle arms"; }
		public GrizzleArms( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GrizzleChest : BaseArmor
	{
		[Constructable]
		public GrizzleChest() : base( 0x144F ) { Name = "Grizzle chest"; Layer = Layer.InnerTorso; }
		public GrizzleChest( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GrizzleGloves : BoneGloves
	{
		[Constructable]
		public GrizzleGloves() { Name = "Grizzle gloves"; }
		public GrizzleGloves( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GrizzleHelm : BoneHelm
	{
		[Constructable]
		public GrizzleHelm() { Name = "Grizzle helm"; }
		public GrizzleHelm( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
