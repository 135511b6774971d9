// Stand-in for the host game server's jewellery and other worn equipment: BaseJewel and its
// kinds, BaseTalisman (attributes, summoner, slayer, charges held and saved), quivers, the light
// and dark sources creatures wear, and the stock jewels and artifacts the scripts name.
using System;

namespace Server.Items
{
	/// <summary>
	/// Saves only a version and the three attribute sets, and applies none of them when worn. The
	/// library jewel also saves resource, hit points and gem type, and adds its skill and stat
	/// bonuses when equipped.
	/// </summary>
	public abstract class BaseJewel : Item
	{
		private AosAttributes m_Attributes = new AosAttributes();
		private AosElementAttributes m_Resistances = new AosElementAttributes();
		private AosSkillBonuses m_SkillBonuses = new AosSkillBonuses();

		public AosAttributes Attributes { get { return m_Attributes; } }
		public AosElementAttributes Resistances { get { return m_Resistances; } }
		public AosSkillBonuses SkillBonuses { get { return m_SkillBonuses; } }

		public BaseJewel( int itemID, Layer layer ) : base( itemID ) { Layer = layer; }
		public BaseJewel( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 ); // version
			m_Attributes.Serialize( writer );
			m_Resistances.Serialize( writer );
			m_SkillBonuses.Serialize( writer );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			m_Attributes.Deserialize( reader );
			m_Resistances.Deserialize( reader );
			m_SkillBonuses.Deserialize( reader );
		}
	}

	public abstract class BaseRing : BaseJewel
	{
		public BaseRing( int itemID ) : base( itemID, Layer.Ring ) { }
		public BaseRing( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseBracelet : BaseJewel
	{
		public BaseBracelet( int itemID ) : base( itemID, Layer.Bracelet ) { }
		public BaseBracelet( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseNecklace : BaseJewel
	{
		public BaseNecklace( int itemID ) : base( itemID, Layer.Neck ) { }
		public BaseNecklace( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseEarrings : BaseJewel
	{
		public BaseEarrings( int itemID ) : base( itemID, Layer.Earrings ) { }
		public BaseEarrings( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>What a talisman summons: a type, how many, and the label of its name.</summary>
	public class TalismanAttribute
	{
		public Type Type { get; set; }
		public int Amount { get; set; }
		public int Name { get; set; }

		public TalismanAttribute() { }

		public TalismanAttribute( Type type, int amount, int name )
		{
			Type = type;
			Amount = amount;
			Name = name;
		}

		public override string ToString() { return Type == null ? "(none)" : Amount + " " + Type.Name; }

		public void Serialize( GenericWriter writer )
		{
			writer.Write( Type == null ? null : Type.FullName );
			writer.Write( Amount );
			writer.Write( Name );
		}

		public void Deserialize( GenericReader reader )
		{
			string type = reader.ReadString();
			Type = type == null ? null : typeof( TalismanAttribute ).Assembly.GetType( type );
			Amount = reader.ReadInt();
			Name = reader.ReadInt();
		}
	}

	/// <summary>
	/// ChargeTime and MaxChargeTime are only stored and saved. No timer counts the charge time down
	/// as in the library talisman, and nothing here summons, slays or applies a craft bonus.
	/// </summary>
	public class BaseTalisman : Item
	{
		private AosAttributes m_Attributes = new AosAttributes();
		private AosElementAttributes m_Resistances = new AosElementAttributes();
		private AosSkillBonuses m_SkillBonuses = new AosSkillBonuses();
		private TalismanAttribute m_Summoner = new TalismanAttribute();

		public AosAttributes Attributes { get { return m_Attributes; } }
		public AosElementAttributes Resistances { get { return m_Resistances; } }
		public AosSkillBonuses SkillBonuses { get { return m_SkillBonuses; } }
		public TalismanAttribute Summoner { get { return m_Summoner; } set { m_Summoner = value ?? new TalismanAttribute(); } }

		public SlayerName Slayer { get; set; }
		public SkillName Skill { get; set; }
		public int SuccessBonus { get; set; }
		public int ExceptionalBonus { get; set; }
		public int MaxCharges { get; set; }
		public int Charges { get; set; }
		public int MaxChargeTime { get; set; }
		public int ChargeTime { get; set; }

		public virtual bool ForceShowName { get { return false; } }

		public BaseTalisman( int itemID ) : base( itemID ) { Layer = Layer.Talisman; }
		public BaseTalisman( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 ); // version
			m_Attributes.Serialize( writer );
			m_Resistances.Serialize( writer );
			m_SkillBonuses.Serialize( writer );
			m_Summoner.Serialize( writer );
			writer.Write( (int)Slayer );
			writer.Write( (int)Skill );
			writer.Write( SuccessBonus );
			writer.Write( ExceptionalBonus );
			writer.Write( MaxCharges );
			writer.Write( Charges );
			writer.Write( MaxChargeTime );
			writer.Write( ChargeTime );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			m_Attributes.Deserialize( reader );
			m_Resistances.Deserialize( reader );
			m_SkillBonuses.Deserialize( reader );
			m_Summoner.Deserialize( reader );
			Slayer = (SlayerName)reader.ReadInt();
			Skill = (SkillName)reader.ReadInt();
			SuccessBonus = reader.ReadInt();
			ExceptionalBonus = reader.ReadInt();
			MaxCharges = reader.ReadInt();
			Charges = reader.ReadInt();
			MaxChargeTime = reader.ReadInt();
			ChargeTime = reader.ReadInt();
		}
	}

	/// <summary>
	/// Picks only one of four graphics. The library random talisman also rolls its properties,
	/// which stay at their defaults here.
	/// </summary>
	public class RandomTalisman : BaseTalisman
	{
		[Constructable]
		public RandomTalisman() : base( Utility.RandomList( 0x2F58, 0x2F59, 0x2F5A, 0x2F5B ) ) { }
		public RandomTalisman( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// Accepts any item and has only the general attributes. The library quiver takes only arrows
	/// and bolts, and adds damage, ammo-cost and weight-reduction values that this stub lacks.
	/// </summary>
	public abstract class BaseQuiver : Container
	{
		private AosAttributes m_Attributes = new AosAttributes();

		public AosAttributes Attributes { get { return m_Attributes; } }

		public BaseQuiver( int itemID ) : base( itemID ) { Layer = Layer.Cloak; }
		public BaseQuiver( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); m_Attributes.Serialize( writer ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); m_Attributes.Deserialize( reader ); }
	}

	public class GoldRing : BaseRing
	{
		[Constructable]
		public GoldRing() : base( 0x108A ) { }
		public GoldRing( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GoldBracelet : BaseBracelet
	{
		[Constructable]
		public GoldBracelet() : base( 0x1086 ) { }
		public GoldBracelet( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GoldNecklace : BaseNecklace
	{
		[Constructable]
		public GoldNecklace() : base( 0x1088 ) { }
		public GoldNecklace( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Necklace : BaseNecklace
	{
		[Constructable]
		public Necklace() : base( 0x1085 ) { }
		public Necklace( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GoldEarrings : BaseEarrings
	{
		[Constructable]
		public GoldEarrings() : base( 0x1087 ) { }
		public GoldEarrings( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EcruCitrineRing : GoldRing
	{
		[Constructable]
		public EcruCitrineRing() { Name = "Ecru Citrine Ring"; }
		public EcruCitrineRing( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EssenceOfBattle : GoldRing
	{
		[Constructable]
		public EssenceOfBattle() { Name = "Essence of Battle"; }
		public EssenceOfBattle( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FaerieFire : GoldBracelet
	{
		[Constructable]
		public FaerieFire() { Name = "Faerie Fire"; }
		public FaerieFire( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PendantOfTheMagi : GoldNecklace
	{
		[Constructable]
		public PendantOfTheMagi() { Name = "Pendant of the Magi"; }
		public PendantOfTheMagi( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ResilientBracer : GoldBracelet
	{
		[Constructable]
		public ResilientBracer() { Name = "Resilient Bracer"; }
		public ResilientBracer( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BloodwoodSpirit : BaseTalisman
	{
		[Constructable]
		public BloodwoodSpirit() : base( 0x2F5A ) { Name = "Bloodwood Spirit"; }
		public BloodwoodSpirit( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BraceletOfBinding : BaseBracelet
	{
		[Constructable]
		public BraceletOfBinding() : base( 0x1086 ) { Name = "Bracelet of Binding"; }
		public BraceletOfBinding( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AnkhPendantArtifact : BaseNecklace
	{
		[Constructable]
		public AnkhPendantArtifact() : base( 0x3BB5 ) { Name = "Ankh Pendant"; }
		public AnkhPendantArtifact( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class OrnamentOfTheMagician : GoldBracelet
	{
		[Constructable]
		public OrnamentOfTheMagician() { Name = "Ornament of the Magician"; }
		public OrnamentOfTheMagician( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class TotemOfVoid : BaseTalisman
	{
		[Constructable]
		public TotemOfVoid() : base( 0x2F5B ) { Name = "Totem of the Void"; }
		public TotemOfVoid( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Quiver : BaseQuiver
	{
		[Constructable]
		public Quiver() : base( 0x2FB7 ) { }
		public Quiver( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class QuiverOfInfinity : BaseQuiver
	{
		[Constructable]
		public QuiverOfInfinity() : base( 0x2FB7 ) { Name = "Quiver of Infinity"; }
		public QuiverOfInfinity( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class QuiverOfRage : BaseQuiver
	{
		[Constructable]
		public QuiverOfRage() : base( 0x2FB7 ) { Name = "Quiver of Rage"; }
		public QuiverOfRage( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class QuiverOfTheElements : BaseQuiver
	{
		[Constructable]
		public QuiverOfTheElements() : base( 0x2FB7 ) { Name = "Quiver of the Elements"; }
		public QuiverOfTheElements( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// No Light type is set here or in DarkSource, so neither gives off light or darkness. The
	/// library versions set one.
	/// </summary>
	public class LightSource : Item
	{
		[Constructable]
		public LightSource() : base( 0x1647 ) { Layer = Layer.TwoHanded; }
		public LightSource( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DarkSource : Item
	{
		[Constructable]
		public DarkSource() : base( 0x1646 ) { Layer = Layer.TwoHanded; }
		public DarkSource( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
