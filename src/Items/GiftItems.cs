/*
 * Defines holiday gifts, reward tokens, resource bags, runic tools and a few usable items. Most
 * classes only set graphic, name, hue, weight, stacking or fill factor and persist a version
 * number. The bags fill themselves at construction by calling a random generator once per
 * requested count. randomartydeed turns itself into a random lesser artifact in the user's pack.
 * PigmentBottle opens a target cursor and dyes a chosen backpack item, spending one use per dye
 * and deleting itself when none remain. Every Serialize writes the base data first and its own
 * fields after, and each Deserialize reads them back in the same order.
 */
using System;
using Server;
using Server.Misc;
using Server.Targeting;

namespace Server.Items
{
	/// <summary>
	/// The four tokens share one graphic and weight and differ only by name and hue. No behaviour
	/// is attached to them here.
	/// </summary>
	public class BronzeToken : Item
	{
		[Constructable]
		public BronzeToken() : base( 0xEED )
		{
			Name = "a bronze token";
			Hue = 2418;
			Weight = 1.0;
		}

		public BronzeToken( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class SilverToken : Item
	{
		[Constructable]
		public SilverToken() : base( 0xEED )
		{
			Name = "a silver token";
			Hue = 1150;
			Weight = 1.0;
		}

		public SilverToken( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class GoldToken : Item
	{
		[Constructable]
		public GoldToken() : base( 0xEED )
		{
			Name = "a gold token";
			Hue = 2213;
			Weight = 1.0;
		}

		public GoldToken( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class PlatinumToken : Item
	{
		[Constructable]
		public PlatinumToken() : base( 0xEED )
		{
			Name = "a platinum token";
			Hue = 1151;
			Weight = 1.0;
		}

		public PlatinumToken( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// The four egg types are stackable. The parameterless constructor makes a stack of one.
	/// </summary>
	public class CommonEgg : Item
	{
		[Constructable]
		public CommonEgg() : this( 1 )
		{
		}

		/// <summary>
		/// The amount becomes the stack size. Eggs of the same type and hue can then merge through
		/// the base item's stacking rules.
		/// </summary>
		[Constructable]
		public CommonEgg( int amount ) : base( 0x2808 )
		{
			Name = "a common egg";
			Hue = 1165;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public CommonEgg( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class UncommonEgg : Item
	{
		[Constructable]
		public UncommonEgg() : this( 1 )
		{
		}

		[Constructable]
		public UncommonEgg( int amount ) : base( 0x2808 )
		{
			Name = "an uncommon egg";
			Hue = 1151;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public UncommonEgg( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class RareEgg : Item
	{
		[Constructable]
		public RareEgg() : this( 1 )
		{
		}

		[Constructable]
		public RareEgg( int amount ) : base( 0x2808 )
		{
			Name = "a rare egg";
			Hue = 1168;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public RareEgg( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class GreatGoldenEgg : Item
	{
		[Constructable]
		public GreatGoldenEgg() : this( 1 )
		{
		}

		[Constructable]
		public GreatGoldenEgg( int amount ) : base( 0x2808 )
		{
			Name = "a great golden egg";
			Hue = 2213;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public GreatGoldenEgg( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// Only recolours the base chocolate bunny. Everything else is inherited.
	/// </summary>
	public class ChocolateBunny2012 : ChocolateBunny
	{
		[Constructable]
		public ChocolateBunny2012()
		{
			Hue = 1192;
		}

		public ChocolateBunny2012( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class EasterSparks : Item
	{
		[Constructable]
		public EasterSparks() : base( 0xDF0 )
		{
			Name = "Easter Sparks";
			Hue = 1169;
			Weight = 1.0;
		}

		public EasterSparks( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// Carries no redemption logic of its own. Any exchange for it has to happen elsewhere.
	/// </summary>
	public class PigmentTicket : Item
	{
		[Constructable]
		public PigmentTicket() : base( 0x14F0 )
		{
			Name = "a pigment ticket";
			Hue = 1154;
			Weight = 1.0;
		}

		public PigmentTicket( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class CommemorativeEasterEgg : Item
	{
		[Constructable]
		public CommemorativeEasterEgg() : base( 0x47E6 )
		{
			Name = "a commemorative Easter egg";
			Hue = 1153;
			Weight = 1.0;
		}

		public CommemorativeEasterEgg( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// Passes the Wine beverage type to BeverageBottle, which decides the contents and drinking
	/// behaviour. This class only renames the bottle.
	/// </summary>
	public class EasterWine : BeverageBottle
	{
		[Constructable]
		public EasterWine() : base( BeverageType.Wine )
		{
			Name = "Easter wine";
		}

		public EasterWine( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// Fill factor 10 restores the most hunger of the foods in this file. The buns, cookies, lamb
	/// and ham use 3, 2, 5 and 5.
	/// </summary>
	public class EasterBunnyCake : Food
	{
		[Constructable]
		public EasterBunnyCake() : base( 0x9E9 )
		{
			Name = "an Easter bunny cake";
			Weight = 1.0;
			FillFactor = 10;
		}

		public EasterBunnyCake( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class HotCrossBuns : Food
	{
		[Constructable]
		public HotCrossBuns() : base( 0x103B )
		{
			Name = "hot cross buns";
			Weight = 1.0;
			FillFactor = 3;
		}

		public HotCrossBuns( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class EasterCookies : Food
	{
		[Constructable]
		public EasterCookies() : base( 0x160B )
		{
			Name = "Easter cookies";
			Weight = 1.0;
			FillFactor = 2;
		}

		public EasterCookies( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class EasterLamb : Food
	{
		[Constructable]
		public EasterLamb() : base( 0x160A )
		{
			Name = "an Easter lamb";
			Weight = 1.0;
			FillFactor = 5;
		}

		public EasterLamb( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class EasterHam : Food
	{
		[Constructable]
		public EasterHam() : base( 0x9C9 )
		{
			Name = "an Easter ham";
			Weight = 1.0;
			FillFactor = 5;
		}

		public EasterHam( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// This item and the decorations that follow, through the electric chair, are inert: they set
	/// only graphic, name, hue and weight.
	/// </summary>
	public class Wreath : Item
	{
		[Constructable]
		public Wreath() : base( 0x232C )
		{
			Name = "a wreath";
			Weight = 1.0;
		}

		public Wreath( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class SnowFlake : Item
	{
		[Constructable]
		public SnowFlake() : base( 0x232E )
		{
			Name = "a snowflake";
			Hue = 1152;
			Weight = 1.0;
		}

		public SnowFlake( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class MistleToe : Item
	{
		[Constructable]
		public MistleToe() : base( 0x2374 )
		{
			Name = "mistletoe";
			Weight = 1.0;
		}

		public MistleToe( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class ChristmasCandle : Item
	{
		[Constructable]
		public ChristmasCandle() : base( 0x142C )
		{
			Name = "a christmas candle";
			Hue = 1157;
			Weight = 1.0;
		}

		public ChristmasCandle( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class NutCracker : Item
	{
		[Constructable]
		public NutCracker() : base( 0x2377 )
		{
			Name = "a nutcracker";
			Weight = 1.0;
		}

		public NutCracker( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class BigNutCracker : Item
	{
		[Constructable]
		public BigNutCracker() : base( 0x2378 )
		{
			Name = "a big nutcracker";
			Weight = 1.0;
		}

		public BigNutCracker( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class RedCandyCane : Item
	{
		[Constructable]
		public RedCandyCane() : base( 0x2BDD )
		{
			Name = "a red candy cane";
			Weight = 1.0;
		}

		public RedCandyCane( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class GreenCandyCane : Item
	{
		[Constructable]
		public GreenCandyCane() : base( 0x2BDF )
		{
			Name = "a green candy cane";
			Weight = 1.0;
		}

		public GreenCandyCane( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class ElectricChair : Item
	{
		[Constructable]
		public ElectricChair() : base( 0xB4F )
		{
			Name = "an electric chair";
			Hue = 1153;
			Weight = 1.0;
		}

		public ElectricChair( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class BagOfCommonMPResources : Bag
	{
		[Constructable]
		public BagOfCommonMPResources() : this( 1 )
		{
		}

		/// <summary>
		/// Drops count generated items into the new bag. A count of 0 or less leaves it empty.
		/// </summary>
		[Constructable]
		public BagOfCommonMPResources( int count )
		{
			Name = "a bag of common masterpiece resources";
			Hue = 1154;

			// Each pass calls RandomUncommonMResources.Generate once, so count 3 adds three
			// separately generated items.
			for ( int i = 0; i < count; i++ )
				DropItem( RandomUncommonMResources.Generate() );
		}

		public BagOfCommonMPResources( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class BagOfUncommonMPResources : Bag
	{
		[Constructable]
		public BagOfUncommonMPResources() : this( 1 )
		{
		}

		/// <summary>
		/// Fills the bag the same way and from the same generator as the common bag. Only name and
		/// hue differ between the two.
		/// </summary>
		[Constructable]
		public BagOfUncommonMPResources( int count )
		{
			Name = "a bag of uncommon masterpiece resources";
			Hue = 1153;

			for ( int i = 0; i < count; i++ )
				DropItem( RandomUncommonMResources.Generate() );
		}

		public BagOfUncommonMPResources( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class BagOfRareGems : Bag
	{
		[Constructable]
		public BagOfRareGems() : this( 1 )
		{
		}

		[Constructable]
		public BagOfRareGems( int count )
		{
			Name = "a bag of rare gemstones";
			Hue = 1150;

			for ( int i = 0; i < count; i++ )
				DropItem( RandomGem() );
		}

		/// <summary>
		/// Utility.Random(8) yields 0 to 7. Cases 0 to 6 are listed and the default takes 7, so
		/// each of the eight gems has a one-in-eight chance.
		/// </summary>
		public static Item RandomGem()
		{
			switch ( Utility.Random( 8 ) )
			{
				case 0: return new PerfectEmerald();
				case 1: return new DarkSapphire();
				case 2: return new Turquoise();
				case 3: return new EcruCitrine();
				case 4: return new WhitePearl();
				case 5: return new FireRuby();
				case 6: return new BlueDiamond();
				default: return new BrilliantAmber();
			}
		}

		public BagOfRareGems( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class BagOfBoards : Bag
	{
		[Constructable]
		public BagOfBoards() : this( 1 )
		{
		}

		[Constructable]
		public BagOfBoards( int count )
		{
			Name = "a bag of colored boards";
			Hue = 1192;

			for ( int i = 0; i < count; i++ )
				DropItem( RandomBoard() );
		}

		/// <summary>
		/// Utility.Random(6) yields 0 to 5, one case per wood type with the default taking 5. Each
		/// pick is a stack of 10 boards, so count 3 gives three stacks and 30 boards in all.
		/// </summary>
		public static Item RandomBoard()
		{
			switch ( Utility.Random( 6 ) )
			{
				case 0: return new OakBoard( 10 );
				case 1: return new AshBoard( 10 );
				case 2: return new YewBoard( 10 );
				case 3: return new HeartwoodBoard( 10 );
				case 4: return new BloodwoodBoard( 10 );
				default: return new FrostwoodBoard( 10 );
			}
		}

		public BagOfBoards( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class RunicSaw : BaseRunicTool
	{
		/// <summary>
		/// The constructors chain: none defaults to Oakwood, then 50 uses, then the base call with
		/// the saw graphic. The resource and use count are handled by BaseRunicTool.
		/// </summary>
		[Constructable]
		public RunicSaw() : this( CraftResource.Oakwood )
		{
		}

		[Constructable]
		public RunicSaw( CraftResource resource ) : this( resource, 50 )
		{
		}

		[Constructable]
		public RunicSaw( CraftResource resource, int uses ) : base( resource, uses, 0x1034 )
		{
			Name = "a runic saw";
			Weight = 2.0;
		}

		public RunicSaw( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class RunicTinkerKit : BaseRunicTool
	{
		/// <summary>
		/// Chains the same way as RunicSaw, but defaults to DullCopper with 50 uses.
		/// </summary>
		[Constructable]
		public RunicTinkerKit() : this( CraftResource.DullCopper )
		{
		}

		[Constructable]
		public RunicTinkerKit( CraftResource resource ) : this( resource, 50 )
		{
		}

		[Constructable]
		public RunicTinkerKit( CraftResource resource, int uses ) : base( resource, uses, 0x1EB8 )
		{
			Name = "a runic tinker kit";
			Weight = 2.0;
		}

		public RunicTinkerKit( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class SturdyAxe : Item
	{
		/// <summary>
		/// Editable by game masters and kept across saves. Nothing in this class decreases it.
		/// </summary>
		private int m_UsesRemaining;

		[CommandProperty( AccessLevel.GameMaster )]
		public int UsesRemaining
		{
			get{ return m_UsesRemaining; }
			set{ m_UsesRemaining = value; }
		}

		[Constructable]
		public SturdyAxe() : this( 200 )
		{
		}

		[Constructable]
		public SturdyAxe( int uses ) : base( 0xF43 )
		{
			Name = "a sturdy axe";
			Hue = 0x973;
			Weight = 4.0;
			m_UsesRemaining = uses;
		}

		public SturdyAxe( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
			// Written after the version number. Deserialize must read the version first and then
			// this count.
			writer.Write( m_UsesRemaining );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			m_UsesRemaining = reader.ReadInt();
		}
	}

	public class randomartydeed : Item
	{
		[Constructable]
		public randomartydeed() : base( 0x14F0 )
		{
			Name = "a random artifact deed";
			Hue = 0x2D;
			Weight = 1.0;
		}

		public override void OnDoubleClick( Mobile from )
		{
			// The deed must sit somewhere inside the user's backpack. Otherwise the localized
			// refusal is sent and nothing is created.
			if ( !IsChildOf( from.Backpack ) )
			{
				from.SendLocalizedMessage( 1042001 ); // That must be in your pack for you to use it.
				return;
			}

			Type[] list = TreasuresOfFelucca.m_LesserArtifacts;
			// Each type in the lesser-artifact list is equally likely. Activator.CreateInstance
			// needs every listed type to have a public parameterless constructor.
			Item arty = (Item)Activator.CreateInstance( list[Utility.Random( list.Length )] );

			// The artifact is handed over before the deed deletes itself, so the deed is gone only
			// after the reward has been added.
			from.AddToBackpack( arty );
			from.SendMessage( "Your deed has become an artifact." );
			Delete();
		}

		public randomartydeed( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class PigmentBottle : Item
	{
		/// <summary>
		/// Shown in the dye message and in the name built at construction.
		/// </summary>
		private string m_ColorName;
		private int m_UsesRemaining;

		[CommandProperty( AccessLevel.GameMaster )]
		public string ColorName
		{
			get{ return m_ColorName; }
			set{ m_ColorName = value; }
		}

		[CommandProperty( AccessLevel.GameMaster )]
		public int UsesRemaining
		{
			get{ return m_UsesRemaining; }
			set{ m_UsesRemaining = value; }
		}

		/// <summary>
		/// The default is a random dyed hue, the label "Pigment" and a single use, so the first
		/// successful dye deletes the bottle.
		/// </summary>
		[Constructable]
		public PigmentBottle() : this( Utility.RandomDyedHue(), "Pigment", 1 )
		{
		}

		[Constructable]
		public PigmentBottle( int hue, string colorName, int uses ) : base( 0xEFF )
		{
			Hue = hue;
			Weight = 1.0;
			m_ColorName = colorName;
			m_UsesRemaining = uses;
			// The name is built once here. Changing ColorName later updates the dye message but
			// leaves this name unchanged.
			Name = String.Format( "a bottle of pigment: {0}", colorName );
		}

		public override void OnDoubleClick( Mobile from )
		{
			if ( !IsChildOf( from.Backpack ) )
				from.SendLocalizedMessage( 1042001 ); // That must be in your pack for you to use it.
			else
			{
				from.SendMessage( "Select an item in your backpack to dye." );
				// Hands a target cursor to the user. The actual dyeing happens in
				// InternalTarget.OnTarget.
				from.Target = new InternalTarget( this );
			}
		}

		private class InternalTarget : Target
		{
			private PigmentBottle m_Bottle;

			/// <summary>
			/// Range 2 tiles. The false argument refuses ground targets, so only objects can be
			/// picked.
			/// </summary>
			public InternalTarget( PigmentBottle bottle ) : base( 2, false, TargetFlags.None )
			{
				m_Bottle = bottle;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				Item item = targeted as Item;

				// The cursor can stay open for a while, so the bottle is checked again. If it was
				// deleted or moved out of the pack, the choice is dropped without a message.
				if ( m_Bottle.Deleted || !m_Bottle.IsChildOf( from.Backpack ) )
					return;

				// Only another item inside the same user's backpack can be dyed. The bottle cannot
				// dye itself.
				if ( item == null || item == m_Bottle || !item.IsChildOf( from.Backpack ) )
				{
					from.SendMessage( "You can only dye an item in your backpack." );
					return;
				}

				item.Hue = m_Bottle.Hue;
				from.SendMessage( "You dye the item {0}.", m_Bottle.ColorName );

				// Each dye spends one use, and the bottle deletes itself at zero or below. For
				// example, a 5-use bottle is removed by its fifth dye. A count set to 0 by hand
				// drops to -1 and deletes on the next dye.
				if ( --m_Bottle.UsesRemaining <= 0 )
					m_Bottle.Delete();
			}
		}

		public PigmentBottle( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
			// The colour name and the use count follow the version, so pigmentsoffel's own version
			// number comes after both.
			writer.Write( m_ColorName );
			writer.Write( m_UsesRemaining );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			m_ColorName = reader.ReadString();
			m_UsesRemaining = reader.ReadInt();
		}
	}

	/// <summary>
	/// A five-use PigmentBottle with a random dyed hue and a fixed label. It inherits all dyeing
	/// behaviour unchanged.
	/// </summary>
	public class pigmentsoffel : PigmentBottle
	{
		[Constructable]
		public pigmentsoffel() : base( Utility.RandomDyedHue(), "Pigments of Fel", 5 )
		{
		}

		public pigmentsoffel( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Written as a third layer after PigmentBottle's version and fields. Deserialize reads
			// it last.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
