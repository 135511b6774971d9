/*
 * Defines fifteen stackable resource items with no behavior of their own; they differ only in
 * graphic, Name and Hue, and each weighs 1.0. Every class follows one pattern: the parameterless
 * constructor chains to the amount constructor with 1, which sets the look and stack size, while
 * the Serial constructor is the load path, after which Deserialize reads back exactly what
 * Serialize wrote: base item data followed by an int version of 0. Several classes share a graphic
 * and are told apart by hue and name.
 */
using System;
using Server;

namespace Server.Items
{
	public class BlazingInferno : Item
	{
		/// <summary>
		/// Chaining to the amount constructor keeps the look in one place, and a freshly created
		/// item starts as a stack of one.
		/// </summary>
		[Constructable]
		public BlazingInferno() : this( 1 )
		{
		}

		[Constructable]
		public BlazingInferno( int amount ) : base( 0xF79 )
		{
			Name = "Blazing Inferno";
			Hue = 1161;
			Weight = 1.0;
			// Stackable lets items of this type combine into one object whose size is Amount,
			// instead of one object per unit.
			Stackable = true;
			Amount = amount;
		}

		/// <summary>
		/// Load path: the settings made in the amount constructor do not run here, so whatever the
		/// item has after loading comes from Deserialize.
		/// </summary>
		public BlazingInferno( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// The version number goes after the base data, and Deserialize reads it in that same
			// position; any field added later has to be written and read in matching order after
			// it.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			// The version is read even though version 0 carries no fields, so the stream stays
			// aligned; leaving it unread would leave the int for whatever is read next.
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// Same pattern as the other resources, on a graphic that no other class in this file uses.
	/// </summary>
	public class CapturedDarkSoul : Item
	{
		[Constructable]
		public CapturedDarkSoul() : this( 1 )
		{
		}

		[Constructable]
		public CapturedDarkSoul( int amount ) : base( 0x318E )
		{
			Name = "Captured Dark Soul";
			Hue = 1175;
			Weight = 1.0;
			Stackable = true;
			// Amount is taken as given; the constructor applies no lower or upper bound to it.
			Amount = amount;
		}

		public CapturedDarkSoul( Serial serial ) : base( serial )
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
	/// Although the name suggests ammunition, this derives directly from Item, so it has only base
	/// Item behavior and no weapon or ammo logic.
	/// </summary>
	public class ConflagrantArrow : Item
	{
		[Constructable]
		public ConflagrantArrow() : this( 1 )
		{
		}

		[Constructable]
		public ConflagrantArrow( int amount ) : base( 0xF3F )
		{
			Name = "Conflagrant Arrow";
			Hue = 1161;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public ConflagrantArrow( Serial serial ) : base( serial )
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
	/// One of three essences on graphic 0x571C; they are told apart only by Name and Hue (1150
	/// here, 0x21 and 0x35 for the other two).
	/// </summary>
	public class EssenceOfDispelling : Item
	{
		[Constructable]
		public EssenceOfDispelling() : this( 1 )
		{
		}

		[Constructable]
		public EssenceOfDispelling( int amount ) : base( 0x571C )
		{
			Name = "Essence of Dispelling";
			Hue = 1150;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public EssenceOfDispelling( Serial serial ) : base( serial )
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

	public class HerbsOfStamina : Item
	{
		[Constructable]
		public HerbsOfStamina() : this( 1 )
		{
		}

		/// <summary>
		/// new HerbsOfStamina(20) yields a single item object standing for twenty herbs, not twenty
		/// objects.
		/// </summary>
		[Constructable]
		public HerbsOfStamina( int amount ) : base( 0xF85 )
		{
			Name = "Herbs of Stamina";
			Hue = 0x59;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public HerbsOfStamina( Serial serial ) : base( serial )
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
	/// The displayed Name differs from the class name: code that finds these items by type uses
	/// MagesWisdom, while players see the Name string.
	/// </summary>
	public class MagesWisdom : Item
	{
		[Constructable]
		public MagesWisdom() : this( 1 )
		{
		}

		[Constructable]
		public MagesWisdom( int amount ) : base( 0xE34 )
		{
			Name = "Scroll of Mage's Wisdom";
			Hue = 1152;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public MagesWisdom( Serial serial ) : base( serial )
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
	/// Shares graphic 0xF79 with BlazingInferno and hue 1266 with ChunkOfMyridium, so each pair is
	/// distinguished by the other property and by Name.
	/// </summary>
	public class RagingThunderstorm : Item
	{
		[Constructable]
		public RagingThunderstorm() : this( 1 )
		{
		}

		[Constructable]
		public RagingThunderstorm( int amount ) : base( 0xF79 )
		{
			Name = "Raging Thunderstorm";
			Hue = 1266;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public RagingThunderstorm( Serial serial ) : base( serial )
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
	/// One of three powders on graphic 0x241D, together with MagicPowder and PowderOfAgility, each
	/// with its own hue.
	/// </summary>
	public class ReagentPowder : Item
	{
		[Constructable]
		public ReagentPowder() : this( 1 )
		{
		}

		[Constructable]
		public ReagentPowder( int amount ) : base( 0x241D )
		{
			Name = "Reagent Powder";
			Hue = 0x2D3;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public ReagentPowder( Serial serial ) : base( serial )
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

	public class ChunkOfMyridium : Item
	{
		[Constructable]
		public ChunkOfMyridium() : this( 1 )
		{
		}

		[Constructable]
		public ChunkOfMyridium( int amount ) : base( 0x19B8 )
		{
			Name = "Chunk of Myridium";
			Hue = 1266;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public ChunkOfMyridium( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base data is written first so Item's own state comes before this class's version
			// number, matching the read order in Deserialize.
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class EssenceOfRejuvenation : Item
	{
		[Constructable]
		public EssenceOfRejuvenation() : this( 1 )
		{
		}

		[Constructable]
		public EssenceOfRejuvenation( int amount ) : base( 0x571C )
		{
			Name = "Essence of Rejuvenation";
			Hue = 0x21;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public EssenceOfRejuvenation( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			// base.Deserialize must run first to consume the Item data that base.Serialize wrote
			// first; swapping the two calls would read base data as the version.
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// A separate type from HerbsOfStamina despite the shared theme, so the two do not merge into
	/// one stack.
	/// </summary>
	public class EssenceOfStamina : Item
	{
		[Constructable]
		public EssenceOfStamina() : this( 1 )
		{
		}

		[Constructable]
		public EssenceOfStamina( int amount ) : base( 0x571C )
		{
			Name = "Essence of Stamina";
			Hue = 0x35;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public EssenceOfStamina( Serial serial ) : base( serial )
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

	public class GuidingLight : Item
	{
		[Constructable]
		public GuidingLight() : this( 1 )
		{
		}

		[Constructable]
		public GuidingLight( int amount ) : base( 0xA22 )
		{
			Name = "Guiding Light";
			// Hue 1153 is also used by PowderOfAgility; the two differ in graphic and name.
			Hue = 1153;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public GuidingLight( Serial serial ) : base( serial )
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

	public class MagicPowder : Item
	{
		[Constructable]
		public MagicPowder() : this( 1 )
		{
		}

		[Constructable]
		public MagicPowder( int amount ) : base( 0x241D )
		{
			Name = "Magic Powder";
			// Shares hue 1154 with SpellcastersWeaponry and graphic 0x241D with the other two
			// powders.
			Hue = 1154;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public MagicPowder( Serial serial ) : base( serial )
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

	public class PowderOfAgility : Item
	{
		[Constructable]
		public PowderOfAgility() : this( 1 )
		{
		}

		[Constructable]
		public PowderOfAgility( int amount ) : base( 0x241D )
		{
			Name = "Powder of Agility";
			Hue = 1153;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public PowderOfAgility( Serial serial ) : base( serial )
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
	/// Despite the name, this is a stackable resource derived from Item, not a weapon; nothing here
	/// defines equip or combat behavior.
	/// </summary>
	public class SpellcastersWeaponry : Item
	{
		[Constructable]
		public SpellcastersWeaponry() : this( 1 )
		{
		}

		[Constructable]
		public SpellcastersWeaponry( int amount ) : base( 0x97A )
		{
			Name = "Spellcaster's Weaponry";
			Hue = 1154;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public SpellcastersWeaponry( Serial serial ) : base( serial )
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
			// Last read in the file's pattern: base data, then the version int, with nothing after
			// it for version 0.
			int version = reader.ReadInt();
		}
	}
}
