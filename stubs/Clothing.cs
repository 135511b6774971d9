// Stand-in for the host game server's clothing: BaseClothing (attributes, resistances, skill
// bonuses, resource and quality held and saved), the clothing kinds by layer, and the stock
// clothing and clothing artifacts the scripts name.
using System;

namespace Server.Items
{
	/// <summary>
	/// Attributes, skill bonuses and resistances are only held and saved here. The public
	/// BaseClothing applies its skill and stat bonuses when the item is worn, and keeps hit points
	/// and a strength requirement. This stub does none of that, so wearing the item changes
	/// nothing.
	/// </summary>
	public abstract class BaseClothing : Item
	{
		private AosAttributes m_Attributes = new AosAttributes();
		private AosArmorAttributes m_ClothingAttributes = new AosArmorAttributes();
		private AosSkillBonuses m_SkillBonuses = new AosSkillBonuses();
		private AosElementAttributes m_Resistances = new AosElementAttributes();

		public AosAttributes Attributes { get { return m_Attributes; } }
		public AosArmorAttributes ClothingAttributes { get { return m_ClothingAttributes; } }
		public AosSkillBonuses SkillBonuses { get { return m_SkillBonuses; } }
		public AosElementAttributes Resistances { get { return m_Resistances; } }

		public CraftResource Resource { get; set; }
		public ClothingQuality Quality { get; set; }
		public Mobile Crafter { get; set; }

		public virtual int BasePhysicalResistance { get { return 0; } }
		public virtual int BaseFireResistance { get { return 0; } }
		public virtual int BaseColdResistance { get { return 0; } }
		public virtual int BasePoisonResistance { get { return 0; } }
		public virtual int BaseEnergyResistance { get { return 0; } }

		public int PhysicalResistance { get { return BasePhysicalResistance + m_Resistances.Physical; } }
		public int FireResistance { get { return BaseFireResistance + m_Resistances.Fire; } }
		public int ColdResistance { get { return BaseColdResistance + m_Resistances.Cold; } }
		public int PoisonResistance { get { return BasePoisonResistance + m_Resistances.Poison; } }
		public int EnergyResistance { get { return BaseEnergyResistance + m_Resistances.Energy; } }

		public BaseClothing( int itemID, Layer layer ) : this( itemID, layer, 0 ) { }

		public BaseClothing( int itemID, Layer layer, int hue ) : base( itemID )
		{
			Layer = layer;
			Hue = hue;
			Quality = ClothingQuality.Regular;
		}

		public BaseClothing( Serial serial ) : base( serial ) { }

		/// <summary>Takes off what a mobile may no longer wear.</summary>
		public static void ValidateMobile( Mobile m ) { }

		/// <summary>
		/// Fields are written as a fixed version 0 list in this stub. The public class writes a
		/// higher version with flag bits, saving only the fields that are set, so the two save
		/// formats differ.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 ); // version
			m_Attributes.Serialize( writer );
			m_ClothingAttributes.Serialize( writer );
			m_SkillBonuses.Serialize( writer );
			m_Resistances.Serialize( writer );
			writer.Write( (int)Resource );
			writer.Write( (int)Quality );
			writer.Write( Crafter );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			m_Attributes.Deserialize( reader );
			m_ClothingAttributes.Deserialize( reader );
			m_SkillBonuses.Deserialize( reader );
			m_Resistances.Deserialize( reader );
			Resource = (CraftResource)reader.ReadInt();
			Quality = (ClothingQuality)reader.ReadInt();
			Crafter = reader.ReadMobile();
		}
	}

	public abstract class BaseShoes : BaseClothing
	{
		public BaseShoes( int itemID ) : this( itemID, 0 ) { }
		public BaseShoes( int itemID, int hue ) : base( itemID, Layer.Shoes, hue ) { }
		public BaseShoes( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseHat : BaseClothing
	{
		public BaseHat( int itemID ) : this( itemID, 0 ) { }
		public BaseHat( int itemID, int hue ) : base( itemID, Layer.Helm, hue ) { }
		public BaseHat( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseOuterTorso : BaseClothing
	{
		public BaseOuterTorso( int itemID ) : this( itemID, 0 ) { }
		public BaseOuterTorso( int itemID, int hue ) : base( itemID, Layer.OuterTorso, hue ) { }
		public BaseOuterTorso( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseMiddleTorso : BaseClothing
	{
		public BaseMiddleTorso( int itemID ) : this( itemID, 0 ) { }
		public BaseMiddleTorso( int itemID, int hue ) : base( itemID, Layer.MiddleTorso, hue ) { }
		public BaseMiddleTorso( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseShirt : BaseClothing
	{
		public BaseShirt( int itemID ) : this( itemID, 0 ) { }
		public BaseShirt( int itemID, int hue ) : base( itemID, Layer.Shirt, hue ) { }
		public BaseShirt( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BasePants : BaseClothing
	{
		public BasePants( int itemID ) : this( itemID, 0 ) { }
		public BasePants( int itemID, int hue ) : base( itemID, Layer.Pants, hue ) { }
		public BasePants( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseOuterLegs : BaseClothing
	{
		public BaseOuterLegs( int itemID ) : this( itemID, 0 ) { }
		public BaseOuterLegs( int itemID, int hue ) : base( itemID, Layer.OuterLegs, hue ) { }
		public BaseOuterLegs( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseWaist : BaseClothing
	{
		public BaseWaist( int itemID ) : this( itemID, 0 ) { }
		public BaseWaist( int itemID, int hue ) : base( itemID, Layer.Waist, hue ) { }
		public BaseWaist( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseCloak : BaseClothing
	{
		public BaseCloak( int itemID ) : this( itemID, 0 ) { }
		public BaseCloak( int itemID, int hue ) : base( itemID, Layer.Cloak, hue ) { }
		public BaseCloak( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Sandals : BaseShoes
	{
		[Constructable]
		public Sandals() : this( 0 ) { }

		[Constructable]
		public Sandals( int hue ) : base( 0x170D, hue ) { }

		public Sandals( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Shoes : BaseShoes
	{
		[Constructable]
		public Shoes() : this( 0 ) { }

		[Constructable]
		public Shoes( int hue ) : base( 0x170F, hue ) { }

		public Shoes( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Boots : BaseShoes
	{
		[Constructable]
		public Boots() : this( 0 ) { }

		[Constructable]
		public Boots( int hue ) : base( 0x170B, hue ) { }

		public Boots( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ThighBoots : BaseShoes
	{
		[Constructable]
		public ThighBoots() : this( 0 ) { }

		[Constructable]
		public ThighBoots( int hue ) : base( 0x1711, hue ) { }

		public ThighBoots( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ElvenBoots : BaseShoes
	{
		[Constructable]
		public ElvenBoots() : this( 0 ) { }

		[Constructable]
		public ElvenBoots( int hue ) : base( 0x2FC4, hue ) { }

		public ElvenBoots( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FurBoots : BaseShoes
	{
		[Constructable]
		public FurBoots() : this( 0 ) { }

		[Constructable]
		public FurBoots( int hue ) : base( 0x2307, hue ) { }

		public FurBoots( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class NinjaTabi : BaseShoes
	{
		[Constructable]
		public NinjaTabi() : this( 0 ) { }

		[Constructable]
		public NinjaTabi( int hue ) : base( 0x2797, hue ) { }

		public NinjaTabi( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SamuraiTabi : BaseShoes
	{
		[Constructable]
		public SamuraiTabi() : this( 0 ) { }

		[Constructable]
		public SamuraiTabi( int hue ) : base( 0x2796, hue ) { }

		public SamuraiTabi( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Waraji : BaseShoes
	{
		[Constructable]
		public Waraji() : this( 0 ) { }

		[Constructable]
		public Waraji( int hue ) : base( 0x2796, hue ) { }

		public Waraji( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WizardsHat : BaseHat
	{
		[Constructable]
		public WizardsHat() : this( 0 ) { }

		[Constructable]
		public WizardsHat( int hue ) : base( 0x1718, hue ) { }

		public WizardsHat( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Bandana : BaseHat
	{
		[Constructable]
		public Bandana() : this( 0 ) { }

		[Constructable]
		public Bandana( int hue ) : base( 0x1540, hue ) { }

		public Bandana( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Kasa : BaseHat
	{
		[Constructable]
		public Kasa() : this( 0 ) { }

		[Constructable]
		public Kasa( int hue ) : base( 0x2798, hue ) { }

		public Kasa( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SavageMask : BaseHat
	{
		[Constructable]
		public SavageMask() : this( 0 ) { }

		[Constructable]
		public SavageMask( int hue ) : base( 0x154B, hue ) { }

		public SavageMask( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HornedTribalMask : BaseHat
	{
		[Constructable]
		public HornedTribalMask() : this( 0 ) { }

		[Constructable]
		public HornedTribalMask( int hue ) : base( 0x1549, hue ) { }

		public HornedTribalMask( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class JesterHat : BaseHat
	{
		[Constructable]
		public JesterHat() : this( 0 ) { }

		[Constructable]
		public JesterHat( int hue ) : base( 0x171C, hue ) { }

		public JesterHat( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Robe : BaseOuterTorso
	{
		[Constructable]
		public Robe() : this( 0 ) { }

		[Constructable]
		public Robe( int hue ) : base( 0x1F03, hue ) { }

		public Robe( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FancyDress : BaseOuterTorso
	{
		[Constructable]
		public FancyDress() : this( 0 ) { }

		[Constructable]
		public FancyDress( int hue ) : base( 0x1EFF, hue ) { }

		public FancyDress( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PlainDress : BaseOuterTorso
	{
		[Constructable]
		public PlainDress() : this( 0 ) { }

		[Constructable]
		public PlainDress( int hue ) : base( 0x1F01, hue ) { }

		public PlainDress( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DeathShroud : BaseOuterTorso
	{
		[Constructable]
		public DeathShroud() : this( 0 ) { }

		[Constructable]
		public DeathShroud( int hue ) : base( 0x204E, hue ) { }

		public DeathShroud( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HoodedShroudOfShadows : BaseOuterTorso
	{
		[Constructable]
		public HoodedShroudOfShadows() : this( 0 ) { }

		[Constructable]
		public HoodedShroudOfShadows( int hue ) : base( 0x2684, hue ) { }

		public HoodedShroudOfShadows( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MaleElvenRobe : BaseOuterTorso
	{
		[Constructable]
		public MaleElvenRobe() : this( 0 ) { }

		[Constructable]
		public MaleElvenRobe( int hue ) : base( 0x2FB9, hue ) { }

		public MaleElvenRobe( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FemaleElvenRobe : BaseOuterTorso
	{
		[Constructable]
		public FemaleElvenRobe() : this( 0 ) { }

		[Constructable]
		public FemaleElvenRobe( int hue ) : base( 0x2FBA, hue ) { }

		public FemaleElvenRobe( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MaleKimono : BaseOuterTorso
	{
		[Constructable]
		public MaleKimono() : this( 0 ) { }

		[Constructable]
		public MaleKimono( int hue ) : base( 0x2782, hue ) { }

		public MaleKimono( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FemaleKimono : BaseOuterTorso
	{
		[Constructable]
		public FemaleKimono() : this( 0 ) { }

		[Constructable]
		public FemaleKimono( int hue ) : base( 0x2783, hue ) { }

		public FemaleKimono( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Kamishimo : BaseOuterTorso
	{
		[Constructable]
		public Kamishimo() : this( 0 ) { }

		[Constructable]
		public Kamishimo( int hue ) : base( 0x2799, hue ) { }

		public Kamishimo( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Doublet : BaseMiddleTorso
	{
		[Constructable]
		public Doublet() : this( 0 ) { }

		[Constructable]
		public Doublet( int hue ) : base( 0x1F7B, hue ) { }

		public Doublet( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class JinBaori : BaseMiddleTorso
	{
		[Constructable]
		public JinBaori() : this( 0 ) { }

		[Constructable]
		public JinBaori( int hue ) : base( 0x27A1, hue ) { }

		public JinBaori( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BodySash : BaseMiddleTorso
	{
		[Constructable]
		public BodySash() : this( 0 ) { }

		[Constructable]
		public BodySash( int hue ) : base( 0x1541, hue ) { }

		public BodySash( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Shirt : BaseShirt
	{
		[Constructable]
		public Shirt() : this( 0 ) { }

		[Constructable]
		public Shirt( int hue ) : base( 0x1517, hue ) { }

		public Shirt( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FancyShirt : BaseShirt
	{
		[Constructable]
		public FancyShirt() : this( 0 ) { }

		[Constructable]
		public FancyShirt( int hue ) : base( 0x1EFD, hue ) { }

		public FancyShirt( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HakamaShita : BaseShirt
	{
		[Constructable]
		public HakamaShita() : this( 0 ) { }

		[Constructable]
		public HakamaShita( int hue ) : base( 0x279C, hue ) { }

		public HakamaShita( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ClothNinjaJacket : BaseShirt
	{
		[Constructable]
		public ClothNinjaJacket() : this( 0 ) { }

		[Constructable]
		public ClothNinjaJacket( int hue ) : base( 0x2794, hue ) { }

		public ClothNinjaJacket( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LongPants : BasePants
	{
		[Constructable]
		public LongPants() : this( 0 ) { }

		[Constructable]
		public LongPants( int hue ) : base( 0x1539, hue ) { }

		public LongPants( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ShortPants : BasePants
	{
		[Constructable]
		public ShortPants() : this( 0 ) { }

		[Constructable]
		public ShortPants( int hue ) : base( 0x152E, hue ) { }

		public ShortPants( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Hakama : BasePants
	{
		[Constructable]
		public Hakama() : this( 0 ) { }

		[Constructable]
		public Hakama( int hue ) : base( 0x279A, hue ) { }

		public Hakama( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class TattsukeHakama : BasePants
	{
		[Constructable]
		public TattsukeHakama() : this( 0 ) { }

		[Constructable]
		public TattsukeHakama( int hue ) : base( 0x279B, hue ) { }

		public TattsukeHakama( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Kilt : BaseOuterLegs
	{
		[Constructable]
		public Kilt() : this( 0 ) { }

		[Constructable]
		public Kilt( int hue ) : base( 0x1537, hue ) { }

		public Kilt( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Skirt : BaseOuterLegs
	{
		[Constructable]
		public Skirt() : this( 0 ) { }

		[Constructable]
		public Skirt( int hue ) : base( 0x1516, hue ) { }

		public Skirt( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Obi : BaseWaist
	{
		[Constructable]
		public Obi() : this( 0 ) { }

		[Constructable]
		public Obi( int hue ) : base( 0x27A0, hue ) { }

		public Obi( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Cloak : BaseCloak
	{
		[Constructable]
		public Cloak() : this( 0 ) { }

		[Constructable]
		public Cloak( int hue ) : base( 0x1515, hue ) { }

		public Cloak( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// This and the artifact classes after it only set a name. The public artifacts also carry
	/// their own label, hue and magic properties, none of which are given here.
	/// </summary>
	public class CloakOfHumility : Cloak
	{
		[Constructable]
		public CloakOfHumility() { Name = "Cloak of Humility"; }
		public CloakOfHumility( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class CrimsonCinture : BaseWaist
	{
		[Constructable]
		public CrimsonCinture() : base( 0x2B68 ) { Name = "Crimson Cinture"; }
		public CrimsonCinture( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MarkOfTravesty : SavageMask
	{
		[Constructable]
		public MarkOfTravesty() { Name = "Mark of Travesty"; }
		public MarkOfTravesty( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PadsOfTheCuSidhe : FurBoots
	{
		[Constructable]
		public PadsOfTheCuSidhe() { Name = "Pads of the Cu Sidhe"; }
		public PadsOfTheCuSidhe( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RobeOfTheEclipse : Robe
	{
		[Constructable]
		public RobeOfTheEclipse() { Name = "Robe of the Eclipse"; }
		public RobeOfTheEclipse( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RobeOfTheEquinox : Robe
	{
		[Constructable]
		public RobeOfTheEquinox() { Name = "Robe of the Equinox"; }
		public RobeOfTheEquinox( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
