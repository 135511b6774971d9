/*
 * Declares twenty-two recipe items, each derived from BaseRecipe and differing only in the item
 * type it names, the display text it returns and the one skill requirement it adds. Every class
 * points CraftedItem at a type and returns readable text from artyname. In InitRequirements it
 * runs the base step before adding a single 100.0 requirement: seven use Blacksmith, five
 * Fletching, four Tinkering, three Tailoring, two Carpentry and one Inscribe. Each saves the base
 * state followed by an int version of 0 and reads them back in that order, and the Serial
 * constructor makes the instance that Deserialize then fills.
 */
using System;
using Server;

namespace Server.Items
{
	public class ColdForgedBladeRecipe : BaseRecipe
	{
		[Constructable]
		public ColdForgedBladeRecipe()
		{
		}

		/// <summary>
		/// Gives a Type, not an instance, so reading this property creates no blade.
		/// </summary>
		public override Type CraftedItem{ get{ return typeof( ColdForgedBlade ); } }
		public override string artyname{ get{ return "Cold Forged Blade"; } }

		public override void InitRequirements()
		{
			// Runs first so BaseRecipe's own setup in InitRequirements happens before the
			// Blacksmith entry is added to RequiredSkills.
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Blacksmith, 100.0 ) );
		}

		public ColdForgedBladeRecipe( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Version marker written after the base data; Deserialize must read exactly one int
			// here or every read that follows in the save stream is shifted.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			// Read only to step past the marker; with a single format, 0, no code branches on the
			// value.
			int version = reader.ReadInt();
		}
	}

	public class OverseerSunderedBladeRecipe : BaseRecipe
	{
		[Constructable]
		public OverseerSunderedBladeRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( OverseerSunderedBlade ); } }
		/// <summary>
		/// Fixed text, the same for every instance and not written by Serialize, so a change here
		/// also shows on recipes that were already saved once they load.
		/// </summary>
		public override string artyname{ get{ return "Overseer Sundered Blade"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Blacksmith, 100.0 ) );
		}

		/// <summary>
		/// Used when loading: it hands the saved serial to BaseRecipe and sets nothing itself,
		/// leaving the rest to Deserialize.
		/// </summary>
		public OverseerSunderedBladeRecipe( Serial serial ) : base( serial )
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

	public class ShardThrasherRecipe : BaseRecipe
	{
		[Constructable]
		public ShardThrasherRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( ShardThrasher ); } }
		public override string artyname{ get{ return "Shard Thrasher"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Blacksmith, 100.0 ) );
		}

		public ShardThrasherRecipe( Serial serial ) : base( serial )
		{
		}

		/// <summary>
		/// Example: a saved ShardThrasherRecipe is the base record followed by the int 0; on load
		/// the base reads its record, then ReadInt returns that 0.
		/// </summary>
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

	public class SilvanisFeywoodBowRecipe : BaseRecipe
	{
		[Constructable]
		public SilvanisFeywoodBowRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( SilvanisFeywoodBow ); } }
		public override string artyname{ get{ return "Silvani's Feywood Bow"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			// Unlike the blade recipes above, this one adds Fletching rather than Blacksmith,
			// still at 100.0.
			RequiredSkills.Add( new ReqSkill( SkillName.Fletching, 100.0 ) );
		}

		public SilvanisFeywoodBowRecipe( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			// The base part goes first because Deserialize reads the base part first; swapping the
			// order on either side would misread the saved data.
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class SongWovenMantleRecipe : BaseRecipe
	{
		[Constructable]
		public SongWovenMantleRecipe()
		{
		}

		/// <summary>
		/// Points at SongWovenMantle through typeof, so renaming or removing that type stops this
		/// line from compiling.
		/// </summary>
		public override Type CraftedItem{ get{ return typeof( SongWovenMantle ); } }
		public override string artyname{ get{ return "Song Woven Mantle"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			// Tailoring at 100.0 is the only requirement this class adds; anything else comes from
			// the base call before it.
			RequiredSkills.Add( new ReqSkill( SkillName.Tailoring, 100.0 ) );
		}

		public SongWovenMantleRecipe( Serial serial ) : base( serial )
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

	public class BlightGrippedLongbowRecipe : BaseRecipe
	{
		[Constructable]
		public BlightGrippedLongbowRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( BlightGrippedLongbow ); } }
		public override string artyname{ get{ return "Blight Gripped Longbow"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Fletching, 100.0 ) );
		}

		public BlightGrippedLongbowRecipe( Serial serial ) : base( serial )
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
			// Nothing is read after the version, matching Serialize, which writes nothing after
			// it.
			int version = reader.ReadInt();
		}
	}

	public class EssenceOfBattleRecipe : BaseRecipe
	{
		[Constructable]
		public EssenceOfBattleRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( EssenceOfBattle ); } }
		public override string artyname{ get{ return "Essence of Battle"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			// Tinkering is the requirement here, at the same 100.0 level used by every recipe in
			// this file.
			RequiredSkills.Add( new ReqSkill( SkillName.Tinkering, 100.0 ) );
		}

		public EssenceOfBattleRecipe( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// A new saved field would go after this marker and be read after ReadInt in
			// Deserialize, in the same order on both sides.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class LuminousRuneBladeRecipe : BaseRecipe
	{
		[Constructable]
		public LuminousRuneBladeRecipe()
		{
		}

		/// <summary>
		/// Evaluated on each read from typeof, so it needs no field and nothing in Serialize.
		/// </summary>
		public override Type CraftedItem{ get{ return typeof( LuminousRuneBlade ); } }
		public override string artyname{ get{ return "Luminous Rune Blade"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Blacksmith, 100.0 ) );
		}

		public LuminousRuneBladeRecipe( Serial serial ) : base( serial )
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

	public class MischiefMakerRecipe : BaseRecipe
	{
		[Constructable]
		public MischiefMakerRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( MischiefMaker ); } }
		public override string artyname{ get{ return "Mischief Maker"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Fletching, 100.0 ) );
		}

		public MischiefMakerRecipe( Serial serial ) : base( serial )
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
			// The local holding the version is never used; the call is there to move the reader
			// past the int that Serialize wrote.
			int version = reader.ReadInt();
		}
	}

	public class PhantomStaffRecipe : BaseRecipe
	{
		[Constructable]
		public PhantomStaffRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( PhantomStaff ); } }
		public override string artyname{ get{ return "Phantom Staff"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			// Carpentry is added here and in BrambleCoatRecipe only; the other twenty recipes add
			// different skills.
			RequiredSkills.Add( new ReqSkill( SkillName.Carpentry, 100.0 ) );
		}

		public PhantomStaffRecipe( Serial serial ) : base( serial )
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

	public class RuneCarvingKnifeRecipe : BaseRecipe
	{
		[Constructable]
		public RuneCarvingKnifeRecipe()
		{
		}

		/// <summary>
		/// The requirement below is Blacksmith, as for the blade recipes earlier in the file.
		/// </summary>
		public override Type CraftedItem{ get{ return typeof( RuneCarvingKnife ); } }
		public override string artyname{ get{ return "Rune Carving Knife"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Blacksmith, 100.0 ) );
		}

		public RuneCarvingKnifeRecipe( Serial serial ) : base( serial )
		{
		}

		/// <summary>
		/// Overridden so this recipe's own version marker follows the base data in every save.
		/// </summary>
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

	public class SpellWovenBritchesRecipe : BaseRecipe
	{
		[Constructable]
		public SpellWovenBritchesRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( SpellWovenBritches ); } }
		public override string artyname{ get{ return "Spell Woven Britches"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			// One of three Tailoring recipes, along with SongWovenMantleRecipe and
			// StitchersMittensRecipe.
			RequiredSkills.Add( new ReqSkill( SkillName.Tailoring, 100.0 ) );
		}

		public SpellWovenBritchesRecipe( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			// This ReadInt pairs with the Write of 0 in Serialize above; both sides handle exactly
			// one int.
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class StitchersMittensRecipe : BaseRecipe
	{
		[Constructable]
		public StitchersMittensRecipe()
		{
		}

		/// <summary>
		/// typeof is resolved at compile time, so every call returns the same Type object.
		/// </summary>
		public override Type CraftedItem{ get{ return typeof( StitchersMittens ); } }
		public override string artyname{ get{ return "Stitcher's Mittens"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Tailoring, 100.0 ) );
		}

		public StitchersMittensRecipe( Serial serial ) : base( serial )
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

	public class TheNightReaperRecipe : BaseRecipe
	{
		[Constructable]
		public TheNightReaperRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( TheNightReaper ); } }
		public override string artyname{ get{ return "The Night Reaper"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Fletching, 100.0 ) );
		}

		/// <summary>
		/// Passes the serial up and sets no state of its own, like the load constructor of every
		/// class here.
		/// </summary>
		public TheNightReaperRecipe( Serial serial ) : base( serial )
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

	public class EcruCitrineRingRecipe : BaseRecipe
	{
		[Constructable]
		public EcruCitrineRingRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( EcruCitrineRing ); } }
		public override string artyname{ get{ return "Ecru Citrine Ring"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			// Tinkering, shared with EssenceOfBattleRecipe, PendantOfTheMagiRecipe and
			// ResilientBracerRecipe.
			RequiredSkills.Add( new ReqSkill( SkillName.Tinkering, 100.0 ) );
		}

		public EcruCitrineRingRecipe( Serial serial ) : base( serial )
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

	public class FaerieFireRecipe : BaseRecipe
	{
		[Constructable]
		public FaerieFireRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( FaerieFire ); } }
		public override string artyname{ get{ return "Faerie Fire"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Fletching, 100.0 ) );
		}

		public FaerieFireRecipe( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// For a FaerieFireRecipe the saved record ends with this int; neither its display text
			// nor its skill is stored, since the class fixes both.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class BrambleCoatRecipe : BaseRecipe
	{
		[Constructable]
		public BrambleCoatRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( BrambleCoat ); } }
		/// <summary>
		/// Returned unchanged on every read, so two BrambleCoatRecipe instances cannot differ in
		/// this text.
		/// </summary>
		public override string artyname{ get{ return "Bramble Coat"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Carpentry, 100.0 ) );
		}

		public BrambleCoatRecipe( Serial serial ) : base( serial )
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

	public class IronwoodCrownRecipe : BaseRecipe
	{
		[Constructable]
		public IronwoodCrownRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( IronwoodCrown ); } }
		public override string artyname{ get{ return "Ironwood Crown"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			// Blacksmith is required even though the crafted item is a crown; the skill is set by
			// each class, not derived from the crafted type.
			RequiredSkills.Add( new ReqSkill( SkillName.Blacksmith, 100.0 ) );
		}

		public IronwoodCrownRecipe( Serial serial ) : base( serial )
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

	public class BladeOfAgonyRecipe : BaseRecipe
	{
		[Constructable]
		public BladeOfAgonyRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( BladeOfAgony ); } }
		public override string artyname{ get{ return "Blade of Agony"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Blacksmith, 100.0 ) );
		}

		public BladeOfAgonyRecipe( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		/// <summary>
		/// Base data must come off the reader before the version int, mirroring the write order in
		/// Serialize.
		/// </summary>
		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class PendantOfTheMagiRecipe : BaseRecipe
	{
		[Constructable]
		public PendantOfTheMagiRecipe()
		{
		}

		/// <summary>
		/// Resolves to PendantOfTheMagi while the requirement below is Tinkering; the two are set
		/// separately, so changing one does not change the other.
		/// </summary>
		public override Type CraftedItem{ get{ return typeof( PendantOfTheMagi ); } }
		public override string artyname{ get{ return "Pendant of the Magi"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Tinkering, 100.0 ) );
		}

		public PendantOfTheMagiRecipe( Serial serial ) : base( serial )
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

	public class ResilientBracerRecipe : BaseRecipe
	{
		[Constructable]
		public ResilientBracerRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( ResilientBracer ); } }
		public override string artyname{ get{ return "Resilient Bracer"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			// Adds one Tinkering entry; with base.InitRequirements called just before it, the base
			// setup is already done when this runs.
			RequiredSkills.Add( new ReqSkill( SkillName.Tinkering, 100.0 ) );
		}

		public ResilientBracerRecipe( Serial serial ) : base( serial )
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

	public class ScrappersCompendiumRecipe : BaseRecipe
	{
		[Constructable]
		public ScrappersCompendiumRecipe()
		{
		}

		public override Type CraftedItem{ get{ return typeof( ScrappersCompendium ); } }
		public override string artyname{ get{ return "Scrapper's Compendium"; } }

		public override void InitRequirements()
		{
			base.InitRequirements();

			// Inscribe at 100.0, the only recipe in this file that adds that skill.
			RequiredSkills.Add( new ReqSkill( SkillName.Inscribe, 100.0 ) );
		}

		public ScrappersCompendiumRecipe( Serial serial ) : base( serial )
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
			// Last read for this class; after it the reader stands where Serialize stopped writing
			// for this object.
			int version = reader.ReadInt();
		}
	}
}
