/*
 * Declares quest notes, hint scrolls, stackable candies, candy and decoration bags, a gift box, a
 * costume, a key bag and an instruction scroll. Most types only set a graphic, name, weight and
 * sometimes hue, and none writes fields of its own, so every Serialize and Deserialize pair is
 * base data plus an int version of 0 and must stay mirrored. The candy bags fill themselves at
 * construction with a random count of 3 to 7 items, choosing each item by a coin flip between two
 * candy types or by a random pick from a type list. The decoration bag and the gift box also rely
 * on randomness, and the key bag hands a freshly built key to its base class. The only interaction
 * override here is the instruction scroll's double-click, which prints two fixed messages.
 */
using System;
using Server;

namespace Server.Items
{
	/// <summary>
	/// First of five note classes that differ only in the part number inside Name; all use graphic
	/// 0x14EE and weight 1.0 and leave Stackable at its default.
	/// </summary>
	public class CohennNote1 : Item
	{
		[Constructable]
		public CohennNote1() : base( 0x14EE )
		{
			Name = "Cohenn's thesis note, part 1";
			Weight = 1.0;
		}

		public CohennNote1( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Only the version int follows the base data; the part number exists only in the Name
			// string, not in a field of this class.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class CohennNote2 : Item
	{
		[Constructable]
		public CohennNote2() : base( 0x14EE )
		{
			// Part 2 differs from part 1 only in this string, so which part a note is cannot be
			// told from its type alone without the class name.
			Name = "Cohenn's thesis note, part 2";
			Weight = 1.0;
		}

		public CohennNote2( Serial serial ) : base( serial )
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

	public class CohennNote3 : Item
	{
		[Constructable]
		public CohennNote3() : base( 0x14EE )
		{
			Name = "Cohenn's thesis note, part 3";
			Weight = 1.0;
		}

		/// <summary>
		/// Load path for part 3; no name is assigned here, so the constructor body that sets Name
		/// does not run when the world loads.
		/// </summary>
		public CohennNote3( Serial serial ) : base( serial )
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

	public class CohennNote4 : Item
	{
		[Constructable]
		public CohennNote4() : base( 0x14EE )
		{
			Name = "Cohenn's thesis note, part 4";
			Weight = 1.0;
		}

		public CohennNote4( Serial serial ) : base( serial )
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
	/// Last of the five note parts, built identically to the others.
	/// </summary>
	public class CohennNote5 : Item
	{
		[Constructable]
		public CohennNote5() : base( 0x14EE )
		{
			Name = "Cohenn's thesis note, part 5";
			Weight = 1.0;
		}

		public CohennNote5( Serial serial ) : base( serial )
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
	/// First of the hint scroll classes; all of them use graphic 0x14EF, the same one as the
	/// instruction scroll at the end of the file, so in appearance only Name separates them.
	/// </summary>
	public class MalevolentHintScroll : Item
	{
		[Constructable]
		public MalevolentHintScroll() : base( 0x14EF )
		{
			Name = "a hint scroll: Malevolent";
			Weight = 1.0;
		}

		public MalevolentHintScroll( Serial serial ) : base( serial )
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

	public class PumpkinKingHintScroll : Item
	{
		[Constructable]
		public PumpkinKingHintScroll() : base( 0x14EF )
		{
			Name = "a hint scroll: the Pumpkin King";
			Weight = 1.0;
		}

		public PumpkinKingHintScroll( Serial serial ) : base( serial )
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

	public class SorceressOfTheNightHintScroll : Item
	{
		[Constructable]
		public SorceressOfTheNightHintScroll() : base( 0x14EF )
		{
			Name = "a hint scroll: the Sorceress of the Night";
			Weight = 1.0;
		}

		public SorceressOfTheNightHintScroll( Serial serial ) : base( serial )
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
	/// Declared without the Scroll suffix that most sibling hint classes use, but built the same
	/// way; references to it must use the name as declared.
	/// </summary>
	public class DerangedWitchHint : Item
	{
		[Constructable]
		public DerangedWitchHint() : base( 0x14EF )
		{
			Name = "a hint scroll: the Deranged Witch";
			Weight = 1.0;
		}

		public DerangedWitchHint( Serial serial ) : base( serial )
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
	/// Also lacks the Scroll suffix; otherwise identical in structure to the other hint scrolls.
	/// </summary>
	public class AncientCauldronHint : Item
	{
		[Constructable]
		public AncientCauldronHint() : base( 0x14EF )
		{
			Name = "a hint scroll: the Ancient Cauldron";
			Weight = 1.0;
		}

		public AncientCauldronHint( Serial serial ) : base( serial )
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

	public class HerpekitusHintScroll : Item
	{
		[Constructable]
		public HerpekitusHintScroll() : base( 0x14EF )
		{
			Name = "a hint scroll: Herpekitus";
			Weight = 1.0;
		}

		public HerpekitusHintScroll( Serial serial ) : base( serial )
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

	public class RubySlippersHintScroll : Item
	{
		[Constructable]
		public RubySlippersHintScroll() : base( 0x14EF )
		{
			Name = "a hint scroll: the Ruby Slippers";
			Weight = 1.0;
		}

		public RubySlippersHintScroll( Serial serial ) : base( serial )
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
	/// First of five frog hint scrolls; the five differ only in the color word in Name.
	/// </summary>
	public class BlackFrogHintScroll : Item
	{
		[Constructable]
		public BlackFrogHintScroll() : base( 0x14EF )
		{
			Name = "a hint scroll: the black frog";
			Weight = 1.0;
		}

		public BlackFrogHintScroll( Serial serial ) : base( serial )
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

	public class BlueFrogHintScroll : Item
	{
		[Constructable]
		public BlueFrogHintScroll() : base( 0x14EF )
		{
			Name = "a hint scroll: the blue frog";
			Weight = 1.0;
		}

		public BlueFrogHintScroll( Serial serial ) : base( serial )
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

	public class GreenFrogHintScroll : Item
	{
		[Constructable]
		public GreenFrogHintScroll() : base( 0x14EF )
		{
			Name = "a hint scroll: the green frog";
			Weight = 1.0;
		}

		public GreenFrogHintScroll( Serial serial ) : base( serial )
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

	public class OrangeFrogHintScroll : Item
	{
		[Constructable]
		public OrangeFrogHintScroll() : base( 0x14EF )
		{
			Name = "a hint scroll: the orange frog";
			Weight = 1.0;
		}

		public OrangeFrogHintScroll( Serial serial ) : base( serial )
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

	public class RedFrogHintScroll : Item
	{
		[Constructable]
		public RedFrogHintScroll() : base( 0x14EF )
		{
			Name = "a hint scroll: the red frog";
			Weight = 1.0;
		}

		public RedFrogHintScroll( Serial serial ) : base( serial )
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
	/// Candies follow the stackable resource pattern but weigh 0.1 each instead of 1.0, and the
	/// amount constructor lets one object stand for a pile.
	/// </summary>
	public class BerryGumdrop : Item
	{
		[Constructable]
		public BerryGumdrop() : this( 1 )
		{
		}

		[Constructable]
		public BerryGumdrop( int amount ) : base( 0x1EA7 )
		{
			Name = "Berry Gumdrop";
			Hue = 1324;
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public BerryGumdrop( Serial serial ) : base( serial )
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
	/// Shares graphic 0x1EA7 with BerryGumdrop; hue 53 and Name are what separate the two flavors.
	/// </summary>
	public class LemonGumdrop : Item
	{
		[Constructable]
		public LemonGumdrop() : this( 1 )
		{
		}

		[Constructable]
		public LemonGumdrop( int amount ) : base( 0x1EA7 )
		{
			Name = "Lemon Gumdrop";
			Hue = 53;
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public LemonGumdrop( Serial serial ) : base( serial )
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
	/// Shares graphic 0xF8A with RedLicorice, differing by hue; CandyBagC uses only the red one.
	/// </summary>
	public class BlackLicorice : Item
	{
		[Constructable]
		public BlackLicorice() : this( 1 )
		{
		}

		[Constructable]
		public BlackLicorice( int amount ) : base( 0xF8A )
		{
			Name = "Black Licorice";
			Hue = 1175;
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public BlackLicorice( Serial serial ) : base( serial )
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

	public class RedLicorice : Item
	{
		[Constructable]
		public RedLicorice() : this( 1 )
		{
		}

		[Constructable]
		public RedLicorice( int amount ) : base( 0xF8A )
		{
			Name = "Red Licorice";
			Hue = 39;
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public RedLicorice( Serial serial ) : base( serial )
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
	/// Both truffles use graphic 0xF7F and differ only in Name and Hue (1192 here, 1150 for white).
	/// </summary>
	public class MilkChocolateTruffle : Item
	{
		[Constructable]
		public MilkChocolateTruffle() : this( 1 )
		{
		}

		[Constructable]
		public MilkChocolateTruffle( int amount ) : base( 0xF7F )
		{
			Name = "Milk Chocolate Truffle";
			Hue = 1192;
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public MilkChocolateTruffle( Serial serial ) : base( serial )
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

	public class WhiteChocolateTruffle : Item
	{
		[Constructable]
		public WhiteChocolateTruffle() : this( 1 )
		{
		}

		[Constructable]
		public WhiteChocolateTruffle( int amount ) : base( 0xF7F )
		{
			Name = "White Chocolate Truffle";
			Hue = 1150;
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public WhiteChocolateTruffle( Serial serial ) : base( serial )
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
	/// One of the two apples that CandyBagA chooses between by coin flip.
	/// </summary>
	public class CandiedApple : Item
	{
		[Constructable]
		public CandiedApple() : this( 1 )
		{
		}

		[Constructable]
		public CandiedApple( int amount ) : base( 0x9D0 )
		{
			Name = "Candied Apple";
			Hue = 1194;
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public CandiedApple( Serial serial ) : base( serial )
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

	public class CaramelApple : Item
	{
		[Constructable]
		public CaramelApple() : this( 1 )
		{
		}

		[Constructable]
		public CaramelApple( int amount ) : base( 0x9D0 )
		{
			Name = "Caramel Apple";
			Hue = 449;
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public CaramelApple( Serial serial ) : base( serial )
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
	/// No Hue is set, so it keeps the Item default; the three lollipops are instead separated by
	/// graphic (0x468D, 0x468F, 0x468E).
	/// </summary>
	public class CherryLolipop : Item
	{
		[Constructable]
		public CherryLolipop() : this( 1 )
		{
		}

		[Constructable]
		public CherryLolipop( int amount ) : base( 0x468D )
		{
			Name = "Cherry Lolipop";
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public CherryLolipop( Serial serial ) : base( serial )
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

	public class LimeLolipop : Item
	{
		[Constructable]
		public LimeLolipop() : this( 1 )
		{
		}

		[Constructable]
		public LimeLolipop( int amount ) : base( 0x468F )
		{
			Name = "Lime Lolipop";
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public LimeLolipop( Serial serial ) : base( serial )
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

	public class OrangeLolipop : Item
	{
		[Constructable]
		public OrangeLolipop() : this( 1 )
		{
		}

		[Constructable]
		public OrangeLolipop( int amount ) : base( 0x468E )
		{
			Name = "Orange Lolipop";
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public OrangeLolipop( Serial serial ) : base( serial )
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
	/// One half of CandyBagD's coin flip, paired with NougatSwirl.
	/// </summary>
	public class RockCandy : Item
	{
		[Constructable]
		public RockCandy() : this( 1 )
		{
		}

		[Constructable]
		public RockCandy( int amount ) : base( 0x105D )
		{
			Name = "Rock Candy";
			Hue = 63;
			Weight = 0.1;
			Stackable = true;
			Amount = amount;
		}

		public RockCandy( Serial serial ) : base( serial )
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
	/// Derives from Bag, so its candies are real items held in the container rather than fields,
	/// and its Serialize writes nothing beyond the version.
	/// </summary>
	public class CandyBagA : Bag
	{
		[Constructable]
		public CandyBagA()
		{
			Name = "a bag of candy";
			// Each bag rolls its own dyed hue once at construction; the Serial constructor skips
			// this body, so the hue is not rerolled on load.
			Hue = Utility.RandomDyedHue();

			// RandomMinMax(3, 7) gives the number of candies, from 3 to 7, and counting down from
			// it runs the body exactly that many times: a roll of 5 gives i = 5, 4, 3, 2, 1 and
			// five drops.
			for ( int i = Utility.RandomMinMax( 3, 7 ); i > 0; i-- )
				DropItem( Utility.RandomBool() ? (Item)new CandiedApple() : new CaramelApple() );
		}

		public CandyBagA( Serial serial ) : base( serial )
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

	public class CandyBagB : Bag
	{
		[Constructable]
		public CandyBagB()
		{
			// Each candy is built with its parameterless constructor, so every drop starts as its
			// own stack of Amount 1.
			Name = "a bag of candy";
			Hue = Utility.RandomDyedHue();

			// The (Item) cast gives the conditional expression a common type; without it the two
			// branches are unrelated classes and the expression does not compile.
			for ( int i = Utility.RandomMinMax( 3, 7 ); i > 0; i-- )
				DropItem( Utility.RandomBool() ? (Item)new CherryLolipop() : new LimeLolipop() );
		}

		public CandyBagB( Serial serial ) : base( serial )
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

	public class CandyBagC : Bag
	{
		[Constructable]
		public CandyBagC()
		{
			Name = "a bag of candy";
			Hue = Utility.RandomDyedHue();

			// RandomBool is a fair coin per drop, so on average about half the candies are
			// lollipops and half licorice, though a bag of 3 can hold all of one kind.
			for ( int i = Utility.RandomMinMax( 3, 7 ); i > 0; i-- )
				DropItem( Utility.RandomBool() ? (Item)new OrangeLolipop() : new RedLicorice() );
		}

		public CandyBagC( Serial serial ) : base( serial )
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

	public class CandyBagD : Bag
	{
		[Constructable]
		public CandyBagD()
		{
			Name = "a bag of candy";
			Hue = Utility.RandomDyedHue();

			// Mixes RockCandy with NougatSwirl by the same per-drop coin flip as the other bags.
			for ( int i = Utility.RandomMinMax( 3, 7 ); i > 0; i-- )
				DropItem( Utility.RandomBool() ? (Item)new RockCandy() : new NougatSwirl() );
		}

		public CandyBagD( Serial serial ) : base( serial )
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

	public class CandyBagE : Bag
	{
		[Constructable]
		public CandyBagE()
		{
			Name = "a bag of candy";
			Hue = Utility.RandomDyedHue();

			// Loot.Construct picks one of the three listed types for each drop and constructs it,
			// giving three choices instead of two; a new Type array is allocated on every pass of
			// the loop.
			for ( int i = Utility.RandomMinMax( 3, 7 ); i > 0; i-- )
				DropItem( Loot.Construct( new Type[] { typeof( Jellybeans ), typeof( Taffy ), typeof( WrappedCandy ) } ) );
		}

		public CandyBagE( Serial serial ) : base( serial )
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

	public class ChristmasDecorationBag : Bag
	{
		[Constructable]
		public ChristmasDecorationBag() : this( 15 )
		{
		}

		[Constructable]
		public ChristmasDecorationBag( int count )
		{
			Name = "a bag of christmas decorations";
			// Unlike the candy bags, the hue here is fixed rather than rolled.
			Hue = 1157;

			// One decoration per count, each taken from SurpriseStocking.RandomDecoration; a count
			// of 0 or below leaves the bag empty because the loop body never runs.
			for ( int i = 0; i < count; i++ )
				DropItem( SurpriseStocking.RandomDecoration() );
		}

		public ChristmasDecorationBag( Serial serial ) : base( serial )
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

	public class WrappedChristmasGift : Item
	{
		[Constructable]
		public WrappedChristmasGift() : base( Utility.Random( 0x46A2, 5 ) )
		{
			Name = "a magical christmas gift box";
			Weight = 1.0;
		}

		public WrappedChristmasGift( Serial serial ) : base( serial )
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
	/// The name and the two further values go straight to BaseCostume's constructor; this class
	/// adds nothing else and writes only its version after base data.
	/// </summary>
	public class CostumeFrog : BaseCostume
	{
		[Constructable]
		public CostumeFrog() : base( "Frog Costume", 0x51, 0 )
		{
		}

		public CostumeFrog( Serial serial ) : base( serial )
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
	/// Each construction creates a new MonstrousInterredGrizzleKey and passes it, together with 3,
	/// 1 and 1, to the peerlesskeybag constructor, which decides what those values mean.
	/// </summary>
	public class LibraryKey : peerlesskeybag
	{
		[Constructable]
		public LibraryKey() : base( new MonstrousInterredGrizzleKey(), 3, 1, 1 )
		{
			// Name is set after the base constructor has run, so it replaces any name the base
			// assigned.
			Name = "Library key";
		}

		public LibraryKey( Serial serial ) : base( serial )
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
	/// Uses the hint scroll graphic; its only behavior is the double-click text below.
	/// </summary>
	public class peerlesskeyinstructions : Item
	{
		[Constructable]
		public peerlesskeyinstructions() : base( 0x14EF )
		{
			Name = "peerless key instructions";
			Weight = 1.0;
		}

		/// <summary>
		/// Sends both lines, in order, to whoever double-clicks; base.OnDoubleClick is not called,
		/// so these messages are the whole response.
		/// </summary>
		public override void OnDoubleClick( Mobile from )
		{
			from.SendMessage( "Gather your party beside you and double click a master key to summon the boss and form the party." );
			from.SendMessage( "Party members who were left behind double click a secondary key to be brought into the fight." );
		}

		public peerlesskeyinstructions( Serial serial ) : base( serial )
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
			// Same closing pattern as every class in the file: the version int is read and no
			// further data follows.
			int version = reader.ReadInt();
		}
	}
}
