/*
 * Defines named artifact items as thin subclasses of existing item types. Nearly every class only
 * sets Name in its parameterless constructor, so all other properties come from its base type. The
 * two plain items also set Hue and Weight, and three classes pass a value to their base
 * constructor. Every class has the same persistence pair: Serialize writes the base data and then
 * an int version of 0, and Deserialize reads the base data and then that int. Each pair must
 * therefore stay in step. The Serial constructor is the path used when an item is rebuilt from
 * saved data.
 */
using System;
using Server;

namespace Server.Items
{
	/// <summary>
	/// A Longsword that differs only by its display name. TheBlackhole also derives from Longsword,
	/// so the two differ only in Name and type.
	/// </summary>
	public class PyrolisksFuror : Longsword
	{
		/// <summary>
		/// Marks the parameterless constructor as the one the server may call to create this item
		/// by type. Loading goes through the Serial constructor instead.
		/// </summary>
		[Constructable]
		public PyrolisksFuror()
		{
			Name = "Pyrolisk's Furor";
		}

		/// <summary>
		/// Hands the serial to the base so the item keeps its saved identity. Name is not set here,
		/// so after a load it holds whatever the base Deserialize restores.
		/// </summary>
		public PyrolisksFuror( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// The version int goes after all base data. Any field added later must be written
			// after it and read back in the same order.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			// This read matches the Write in Serialize and must stay, so the stream position stays
			// in step with what was written.
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// One of four Kryss subclasses in this file, along with tentaclestalon, PseudoVampiricFang and
	/// TheBlackholeKryss. Each differs from the others only by name and type.
	/// </summary>
	public class SearingPain : Kryss
	{
		[Constructable]
		public SearingPain()
		{
			Name = "Searing Pain";
		}

		public SearingPain( Serial serial ) : base( serial )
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
	/// Derives from Broadsword, as HellBlade does. Only the display name is set.
	/// </summary>
	public class KnightsCourage : Broadsword
	{
		[Constructable]
		public KnightsCourage()
		{
			Name = "Knight's Courage";
		}

		public KnightsCourage( Serial serial ) : base( serial )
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
	/// The type name is written in lowercase, while the display name reads "The Blizzard". Anything
	/// that refers to the item by type must use theblizzard exactly as written.
	/// </summary>
	public class theblizzard : Halberd
	{
		[Constructable]
		public theblizzard()
		{
			Name = "The Blizzard";
		}

		public theblizzard( Serial serial ) : base( serial )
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
	/// An AssassinSpike with a custom name. Every other property is inherited unchanged.
	/// </summary>
	public class ShadowStalker : AssassinSpike
	{
		[Constructable]
		public ShadowStalker()
		{
			Name = "Shadow Stalker";
		}

		public ShadowStalker( Serial serial ) : base( serial )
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
	/// Boots with a display name only. Nothing in this class alters what the base type provides.
	/// </summary>
	public class BootsOfDexterity : Boots
	{
		[Constructable]
		public BootsOfDexterity()
		{
			Name = "Boots of Dexterity";
		}

		public BootsOfDexterity( Serial serial ) : base( serial )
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
	/// A Dagger subclass whose only addition is its name.
	/// </summary>
	public class TheBetrayer : Dagger
	{
		[Constructable]
		public TheBetrayer()
		{
			Name = "The Betrayer";
		}

		public TheBetrayer( Serial serial ) : base( serial )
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
	/// Derives from WarFork and sets nothing but Name.
	/// </summary>
	public class Infection : WarFork
	{
		[Constructable]
		public Infection()
		{
			Name = "Infection";
		}

		public Infection( Serial serial ) : base( serial )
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
	/// LeatherGloves with a custom name. Everything else comes from LeatherGloves.
	/// </summary>
	public class DevilsGrasp : LeatherGloves
	{
		[Constructable]
		public DevilsGrasp()
		{
			Name = "Devil's Grasp";
		}

		public DevilsGrasp( Serial serial ) : base( serial )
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
	/// A lowercase type name for the Kryss shown as "Tentacle's Talon". Refer to it by the type
	/// name as it stands.
	/// </summary>
	public class tentaclestalon : Kryss
	{
		[Constructable]
		public tentaclestalon()
		{
			Name = "Tentacle's Talon";
		}

		public tentaclestalon( Serial serial ) : base( serial )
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
	/// A HornedTribalMask renamed. No properties beyond Name are set.
	/// </summary>
	public class ArcaneDaemonsHorn : HornedTribalMask
	{
		[Constructable]
		public ArcaneDaemonsHorn()
		{
			Name = "Arcane Daemon's Horn";
		}

		public ArcaneDaemonsHorn( Serial serial ) : base( serial )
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
	/// A WarMace with only a display name set here.
	/// </summary>
	public class GodOfTheSky : WarMace
	{
		[Constructable]
		public GodOfTheSky()
		{
			Name = "God of the Sky";
		}

		public GodOfTheSky( Serial serial ) : base( serial )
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
	/// The first of four GoldRing subclasses in this file, along with ringofthedead, CircleOfBlood
	/// and RingOfProtection. Only their names tell them apart in play.
	/// </summary>
	public class FortunesFavor : GoldRing
	{
		[Constructable]
		public FortunesFavor()
		{
			Name = "Fortune's Favor";
		}

		public FortunesFavor( Serial serial ) : base( serial )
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
	/// A Cloak with a custom name. SpiritOfTheStorms shares the same base.
	/// </summary>
	public class DarkAura : Cloak
	{
		[Constructable]
		public DarkAura()
		{
			Name = "Dark Aura";
		}

		public DarkAura( Serial serial ) : base( serial )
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
	/// Derives from Maul and changes only Name.
	/// </summary>
	public class Devastation : Maul
	{
		[Constructable]
		public Devastation()
		{
			Name = "Devastation";
		}

		public Devastation( Serial serial ) : base( serial )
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
	/// A Bow with a display name. Other bow behaviour is inherited from Bow.
	/// </summary>
	public class JungleWalkersBow : Bow
	{
		[Constructable]
		public JungleWalkersBow()
		{
			Name = "Jungle Walker's Bow";
		}

		public JungleWalkersBow( Serial serial ) : base( serial )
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
	/// One of two CompositeBow subclasses; the other is PeregrinesDive.
	/// </summary>
	public class TheLongShot : CompositeBow
	{
		[Constructable]
		public TheLongShot()
		{
			Name = "The Long Shot";
		}

		public TheLongShot( Serial serial ) : base( serial )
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
	/// Lowercase type name for the RuneBlade shown as "Magician's Edge".
	/// </summary>
	public class magiciansedge : RuneBlade
	{
		[Constructable]
		public magiciansedge()
		{
			Name = "Magician's Edge";
		}

		public magiciansedge( Serial serial ) : base( serial )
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
	/// PlateGloves with a custom name. ClawOfHumus derives from the same base.
	/// </summary>
	public class RedDragonsGrapple : PlateGloves
	{
		[Constructable]
		public RedDragonsGrapple()
		{
			Name = "Red Dragon's Grapple";
		}

		public RedDragonsGrapple( Serial serial ) : base( serial )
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
	/// A GnarledStaff renamed. The type name is lowercase.
	/// </summary>
	public class staffofmoses : GnarledStaff
	{
		[Constructable]
		public staffofmoses()
		{
			Name = "Staff of Moses";
		}

		public staffofmoses( Serial serial ) : base( serial )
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
	/// A VikingSword whose display name is "The Vanquisher". The lowercase type name is what
	/// creation by type must use.
	/// </summary>
	public class thevanquisher : VikingSword
	{
		[Constructable]
		public thevanquisher()
		{
			Name = "The Vanquisher";
		}

		public thevanquisher( Serial serial ) : base( serial )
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
	/// A FancyDress subclass that sets only its name.
	/// </summary>
	public class Elegance : FancyDress
	{
		[Constructable]
		public Elegance()
		{
			Name = "Elegance";
		}

		public Elegance( Serial serial ) : base( serial )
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
	/// Derives from DeathShroud with a custom name.
	/// </summary>
	public class ShroudOfTheDead : DeathShroud
	{
		[Constructable]
		public ShroudOfTheDead()
		{
			Name = "Shroud of the Dead";
		}

		public ShroudOfTheDead( Serial serial ) : base( serial )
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
	/// Another GoldRing, with a lowercase type name.
	/// </summary>
	public class ringofthedead : GoldRing
	{
		[Constructable]
		public ringofthedead()
		{
			Name = "Ring of the Dead";
		}

		public ringofthedead( Serial serial ) : base( serial )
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
	/// A Spellbook with only a display name. Whatever the book holds is decided by Spellbook, not
	/// here. TheLastBookOfArkkaza shares this base.
	/// </summary>
	public class CrystalLadenTome : Spellbook
	{
		[Constructable]
		public CrystalLadenTome()
		{
			Name = "Crystal Laden Tome";
		}

		public CrystalLadenTome( Serial serial ) : base( serial )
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
	/// A Mace with a custom name. TheBlackholeMace also derives from Mace.
	/// </summary>
	public class UnbridledFrenzy : Mace
	{
		[Constructable]
		public UnbridledFrenzy()
		{
			Name = "Unbridled Frenzy";
		}

		public UnbridledFrenzy( Serial serial ) : base( serial )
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
	/// A Scythe subclass with a lowercase type name.
	/// </summary>
	public class grimreapersstrike : Scythe
	{
		[Constructable]
		public grimreapersstrike()
		{
			Name = "Grim Reaper's Strike";
		}

		public grimreapersstrike( Serial serial ) : base( serial )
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
	/// One of two ShortSpear subclasses; the other is OdinsSpear.
	/// </summary>
	public class WyvernsBarb : ShortSpear
	{
		[Constructable]
		public WyvernsBarb()
		{
			Name = "Wyvern's Barb";
		}

		public WyvernsBarb( Serial serial ) : base( serial )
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
	/// GoldEarrings with a display name only. tigerteethearrings shares the base.
	/// </summary>
	public class arcaneearrings : GoldEarrings
	{
		[Constructable]
		public arcaneearrings()
		{
			Name = "Arcane Earrings";
		}

		public arcaneearrings( Serial serial ) : base( serial )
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
	/// The only talisman here.
	/// </summary>
	public class charmofthedomesticator : BaseTalisman
	{
		[Constructable]
		public charmofthedomesticator() : base( 0x2F5B )
		{
			Name = "Charm of the Domesticator";
		}

		public charmofthedomesticator( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Same version-0 layout as every other class in the file, written after the
			// BaseTalisman data.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// A Robe with a custom name. robeofregen also derives from Robe.
	/// </summary>
	public class RobeOfAFallenGypsy : Robe
	{
		[Constructable]
		public RobeOfAFallenGypsy()
		{
			Name = "Robe of a Fallen Gypsy";
		}

		public RobeOfAFallenGypsy( Serial serial ) : base( serial )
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
	/// A second Broadsword subclass, after KnightsCourage.
	/// </summary>
	public class HellBlade : Broadsword
	{
		[Constructable]
		public HellBlade()
		{
			Name = "Hell Blade";
		}

		public HellBlade( Serial serial ) : base( serial )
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
	/// The second CompositeBow subclass, differing from TheLongShot only by name and type.
	/// </summary>
	public class PeregrinesDive : CompositeBow
	{
		[Constructable]
		public PeregrinesDive()
		{
			Name = "Peregrine's Dive";
		}

		public PeregrinesDive( Serial serial ) : base( serial )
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
	/// A GoldBracelet with a display name. MalkilusTaintedBracelet shares the base.
	/// </summary>
	public class CastersBracelet : GoldBracelet
	{
		[Constructable]
		public CastersBracelet()
		{
			Name = "Caster's Bracelet";
		}

		public CastersBracelet( Serial serial ) : base( serial )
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
	/// The first of three GoldNecklace subclasses, along with NecklaceOfRage and SalamandosSoul.
	/// </summary>
	public class GazersEye : GoldNecklace
	{
		[Constructable]
		public GazersEye()
		{
			Name = "Gazer's Eye";
		}

		public GazersEye( Serial serial ) : base( serial )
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
	/// One of two WoodenKiteShield subclasses; the other is TheManaBarrier.
	/// </summary>
	public class LifesBarricade : WoodenKiteShield
	{
		[Constructable]
		public LifesBarricade()
		{
			Name = "Life's Barricade";
		}

		public LifesBarricade( Serial serial ) : base( serial )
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
	/// Shoes with a lowercase type name and a custom display name.
	/// </summary>
	public class lightningshoes : Shoes
	{
		[Constructable]
		public lightningshoes()
		{
			Name = "Lightning Shoes";
		}

		public lightningshoes( Serial serial ) : base( serial )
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
	/// A PlateGorget subclass that sets only Name.
	/// </summary>
	public class MagiCollar : PlateGorget
	{
		[Constructable]
		public MagiCollar()
		{
			Name = "Magi Collar";
		}

		public MagiCollar( Serial serial ) : base( serial )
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
	/// The second ShortSpear subclass, after WyvernsBarb.
	/// </summary>
	public class OdinsSpear : ShortSpear
	{
		[Constructable]
		public OdinsSpear()
		{
			Name = "Odin's Spear";
		}

		public OdinsSpear( Serial serial ) : base( serial )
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
	/// The second Robe subclass. Its lowercase type name is what creation by type must use.
	/// </summary>
	public class robeofregen : Robe
	{
		[Constructable]
		public robeofregen()
		{
			Name = "Robe of Regeneration";
		}

		public robeofregen( Serial serial ) : base( serial )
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
	/// A StuddedChest with a custom name.
	/// </summary>
	public class StitchedLichSkin : StuddedChest
	{
		[Constructable]
		public StitchedLichSkin()
		{
			Name = "Stitched Lich Skin";
		}

		public StitchedLichSkin( Serial serial ) : base( serial )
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
	/// The second GoldEarrings subclass, with a lowercase type name.
	/// </summary>
	public class tigerteethearrings : GoldEarrings
	{
		[Constructable]
		public tigerteethearrings()
		{
			Name = "Tiger Teeth Earrings";
		}

		public tigerteethearrings( Serial serial ) : base( serial )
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
	/// Derives from LeatherArms and sets only the display name.
	/// </summary>
	public class YomotsuEldersSleeves : LeatherArms
	{
		[Constructable]
		public YomotsuEldersSleeves()
		{
			Name = "Yomotsu Elder's Sleeves";
		}

		public YomotsuEldersSleeves( Serial serial ) : base( serial )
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
	/// One of two BlackStaff subclasses; the other is TheVoid. The type name is lowercase.
	/// </summary>
	public class deathspell : BlackStaff
	{
		[Constructable]
		public deathspell()
		{
			Name = "Death Spell";
		}

		public deathspell( Serial serial ) : base( serial )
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
	/// The third GoldRing subclass here.
	/// </summary>
	public class CircleOfBlood : GoldRing
	{
		[Constructable]
		public CircleOfBlood()
		{
			Name = "Circle of Blood";
		}

		public CircleOfBlood( Serial serial ) : base( serial )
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
	/// The third Kryss subclass in this file.
	/// </summary>
	public class PseudoVampiricFang : Kryss
	{
		[Constructable]
		public PseudoVampiricFang()
		{
			Name = "Pseudo Vampiric Fang";
		}

		public PseudoVampiricFang( Serial serial ) : base( serial )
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
	/// A PlateHelm with a custom name. CrownOfDisorder shares the base.
	/// </summary>
	public class HelmOfRage : PlateHelm
	{
		[Constructable]
		public HelmOfRage()
		{
			Name = "Helm of Rage";
		}

		public HelmOfRage( Serial serial ) : base( serial )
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
	/// The second PlateGloves subclass, after RedDragonsGrapple.
	/// </summary>
	public class ClawOfHumus : PlateGloves
	{
		[Constructable]
		public ClawOfHumus()
		{
			Name = "Claw of Humus";
		}

		public ClawOfHumus( Serial serial ) : base( serial )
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
	/// The second GoldNecklace subclass.
	/// </summary>
	public class NecklaceOfRage : GoldNecklace
	{
		[Constructable]
		public NecklaceOfRage()
		{
			Name = "Necklace of Rage";
		}

		public NecklaceOfRage( Serial serial ) : base( serial )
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
	/// A PlateArms subclass whose only change is Name.
	/// </summary>
	public class MalkilusRightArm : PlateArms
	{
		[Constructable]
		public MalkilusRightArm()
		{
			Name = "Malkilus' Right Arm";
		}

		public MalkilusRightArm( Serial serial ) : base( serial )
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
	/// The second PlateHelm subclass.
	/// </summary>
	public class CrownOfDisorder : PlateHelm
	{
		[Constructable]
		public CrownOfDisorder()
		{
			Name = "Crown of Disorder";
		}

		public CrownOfDisorder( Serial serial ) : base( serial )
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
	/// The second GoldBracelet subclass.
	/// </summary>
	public class MalkilusTaintedBracelet : GoldBracelet
	{
		[Constructable]
		public MalkilusTaintedBracelet()
		{
			Name = "Malkilus' Tainted Bracelet";
		}

		public MalkilusTaintedBracelet( Serial serial ) : base( serial )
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
	/// A ChainChest with a custom name.
	/// </summary>
	public class TunicOfCrystal : ChainChest
	{
		[Constructable]
		public TunicOfCrystal()
		{
			Name = "Tunic of Crystal";
		}

		public TunicOfCrystal( Serial serial ) : base( serial )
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
	/// Derives from RadiantScimitar and sets only the display name.
	/// </summary>
	public class SylphsDancingBlade : RadiantScimitar
	{
		[Constructable]
		public SylphsDancingBlade()
		{
			Name = "Sylph's Dancing Blade";
		}

		public SylphsDancingBlade( Serial serial ) : base( serial )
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
	/// The second BlackStaff subclass.
	/// </summary>
	public class TheVoid : BlackStaff
	{
		[Constructable]
		public TheVoid()
		{
			Name = "The Void";
		}

		public TheVoid( Serial serial ) : base( serial )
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
	/// The third GoldNecklace subclass.
	/// </summary>
	public class SalamandosSoul : GoldNecklace
	{
		[Constructable]
		public SalamandosSoul()
		{
			Name = "Salamando's Soul";
		}

		public SalamandosSoul( Serial serial ) : base( serial )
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
	/// The second Cloak subclass, after DarkAura.
	/// </summary>
	public class SpiritOfTheStorms : Cloak
	{
		[Constructable]
		public SpiritOfTheStorms()
		{
			Name = "Spirit of the Storms";
		}

		public SpiritOfTheStorms( Serial serial ) : base( serial )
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
	/// The fourth GoldRing subclass.
	/// </summary>
	public class RingOfProtection : GoldRing
	{
		[Constructable]
		public RingOfProtection()
		{
			Name = "Ring of Protection";
		}

		public RingOfProtection( Serial serial ) : base( serial )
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
	/// The second Spellbook subclass, after CrystalLadenTome.
	/// </summary>
	public class TheLastBookOfArkkaza : Spellbook
	{
		[Constructable]
		public TheLastBookOfArkkaza()
		{
			Name = "The Last Book of Arkkaza";
		}

		public TheLastBookOfArkkaza( Serial serial ) : base( serial )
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
	/// The second WoodenKiteShield subclass.
	/// </summary>
	public class TheManaBarrier : WoodenKiteShield
	{
		[Constructable]
		public TheManaBarrier()
		{
			Name = "The Mana Barrier";
		}

		public TheManaBarrier( Serial serial ) : base( serial )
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
	/// The first of three classes that all show the name "The Blackhole", on a Longsword, a Kryss
	/// and a Mace. Players cannot tell them apart by name, so code must go by type.
	/// </summary>
	public class TheBlackhole : Longsword
	{
		[Constructable]
		public TheBlackhole()
		{
			Name = "The Blackhole";
		}

		public TheBlackhole( Serial serial ) : base( serial )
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
	/// Same display name as TheBlackhole, on a Kryss base.
	/// </summary>
	public class TheBlackholeKryss : Kryss
	{
		[Constructable]
		public TheBlackholeKryss()
		{
			Name = "The Blackhole";
		}

		public TheBlackholeKryss( Serial serial ) : base( serial )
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
	/// Same display name again, this time on a Mace base.
	/// </summary>
	public class TheBlackholeMace : Mace
	{
		[Constructable]
		public TheBlackholeMace()
		{
			Name = "The Blackhole";
		}

		public TheBlackholeMace( Serial serial ) : base( serial )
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
	/// Derives directly from Item and overrides only persistence, so handling it behaves as a plain
	/// Item with this name, hue and weight.
	/// </summary>
	public class CSteedSummoner : Item
	{
		[Constructable]
		public CSteedSummoner() : base( 0x25CE )
		{
			Name = "Crystal Steed Summoner";
			// Uses the same hue and weight as CrystalineBonePiece.
			Hue = 1173;
			Weight = 1.0;
		}

		public CSteedSummoner( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Version 0 follows the base Item data, as in every other class here.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// Another direct Item subclass, built the same way as CSteedSummoner but with a different item
	/// ID.
	/// </summary>
	public class CrystalineBonePiece : Item
	{
		[Constructable]
		public CrystalineBonePiece() : base( 0xF7E )
		{
			Name = "Crystaline Bone Piece";
			Hue = 1173;
			Weight = 1.0;
		}

		public CrystalineBonePiece( Serial serial ) : base( serial )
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
			// Reads back the version written by Serialize. It must stay paired with that Write.
			int version = reader.ReadInt();
		}
	}
}
