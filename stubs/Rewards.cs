// Stand-in for the host game server's stock items and ethereal mounts that the donation shop
// sells: a name, a graphic, the members the shop sets, and Serialize/Deserialize.
namespace Server.Items
{
	/// <summary>
	/// This stub has no way to cash the check, while the server's real BankCheck, used from its
	/// owner's bank box, pays its Worth out in gold.
	/// </summary>
	public class BankCheck : Item
	{
		public int Worth { get; set; }

		[Constructable]
		public BankCheck() : this( 0 ) { }

		[Constructable]
		public BankCheck( int worth ) : base( 0x14F0 ) { Name = "bank check"; Hue = 0x34; Worth = worth; }
		public BankCheck( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( Worth ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Worth = reader.ReadInt(); }
	}

	/// <summary>
	/// This stub never digs and never lowers UsesRemaining, while the server's real pickaxe is a
	/// harvest tool whose uses drop as it mines.
	/// </summary>
	public class GargoylesPickaxe : Item
	{
		public int UsesRemaining { get; set; }

		[Constructable]
		public GargoylesPickaxe() : this( 50 ) { }

		[Constructable]
		public GargoylesPickaxe( int uses ) : base( 0xE86 ) { Name = "gargoyle's pickaxe"; Hue = 0x973; UsesRemaining = uses; }
		public GargoylesPickaxe( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( UsesRemaining ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); UsesRemaining = reader.ReadInt(); }
	}

	public class SoulstoneFragment : Item
	{
		[Constructable]
		public SoulstoneFragment() : base( 0x2AA1 ) { Name = "Soulstone Fragment"; }
		public SoulstoneFragment( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// This stub defines no double-click action, while the server's real soulstone opens a gump for
	/// storing and restoring a skill.
	/// </summary>
	public class SoulStone : Item
	{
		[Constructable]
		public SoulStone() : base( 0x2A93 ) { Name = "Soulstone"; }
		public SoulStone( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ShaminoCrossbow : Item
	{
		[Constructable]
		public ShaminoCrossbow() : base( 0x26C3 ) { Name = "Shamino's Best Crossbow"; }
		public ShaminoCrossbow( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HolySword : Item
	{
		[Constructable]
		public HolySword() : base( 0xF61 ) { Name = "Holy Sword"; }
		public HolySword( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SamuraiHelm : Item
	{
		[Constructable]
		public SamuraiHelm() : base( 0x236C ) { Name = "Ancient Samurai Helm"; }
		public SamuraiHelm( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LeggingsOfEmbers : Item
	{
		[Constructable]
		public LeggingsOfEmbers() : base( 0x1411 ) { Name = "Royal Leggings of Embers"; }
		public LeggingsOfEmbers( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RoseOfTrinsic : Item
	{
		[Constructable]
		public RoseOfTrinsic() : base( 0x234D ) { Name = "Rose of Trinsic"; }
		public RoseOfTrinsic( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// Like the other deeds here, this stub defines no double-click action, while the server's real
	/// addon deeds, used from the backpack, let the owner place the addon.
	/// </summary>
	public class BedOfNailsDeed : Item
	{
		[Constructable]
		public BedOfNailsDeed() : base( 0x14F0 ) { Name = "bed of nails deed"; }
		public BedOfNailsDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HauntedMirrorDeed : Item
	{
		[Constructable]
		public HauntedMirrorDeed() : base( 0x14F0 ) { Name = "haunted mirror deed"; }
		public HauntedMirrorDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MountedPixieDeed : Item
	{
		[Constructable]
		public MountedPixieDeed() : base( 0x14F0 ) { Name = "mounted pixie deed"; }
		public MountedPixieDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SacrificialAltarDeed : Item
	{
		[Constructable]
		public SacrificialAltarDeed() : base( 0x14F0 ) { Name = "sacrificial altar deed"; }
		public SacrificialAltarDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class TapestryOfSosaria : Item
	{
		[Constructable]
		public TapestryOfSosaria() : base( 0x234E ) { Name = "Tapestry of Sosaria"; }
		public TapestryOfSosaria( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HearthOfHomeFire : Item
	{
		[Constructable]
		public HearthOfHomeFire() : base( 0x14F0 ) { Name = "Hearth of the Home Fire"; }
		public HearthOfHomeFire( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}

namespace Server.Mobiles
{
	/// <summary>
	/// This stub defines no mounting, while the server's real EtherealMount, double-clicked by its
	/// owner, mounts them after a short delay and shows MountedID as the ridden graphic.
	/// </summary>
	public class EtherealMount : Item
	{
		public int MountedID { get; set; }
		/// <summary>The shard's mark on a mount bought in the donation shop.</summary>
		public bool IsDonationItem { get; set; }

		public EtherealMount( int itemID, int mountID ) : base( itemID ) { MountedID = mountID; }
		public EtherealMount( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( MountedID ); writer.Write( IsDonationItem ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); MountedID = reader.ReadInt(); IsDonationItem = reader.ReadBool(); }
	}

	public class EtherealBeetle : EtherealMount
	{
		[Constructable]
		public EtherealBeetle() : base( 0x260F, 0x3E97 ) { Name = "Ethereal Beetle"; }
		public EtherealBeetle( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EtherealCusidhe : EtherealMount
	{
		[Constructable]
		public EtherealCusidhe() : base( 0x2D96, 0x3E91 ) { Name = "Ethereal Cu Sidhe"; }
		public EtherealCusidhe( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EtherealHiryu : EtherealMount
	{
		[Constructable]
		public EtherealHiryu() : base( 0x276A, 0x3E94 ) { Name = "Ethereal Hiryu"; }
		public EtherealHiryu( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EtherealHorse : EtherealMount
	{
		[Constructable]
		public EtherealHorse() : base( 0x20DD, 0x3EAA ) { Name = "Ethereal Horse"; }
		public EtherealHorse( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EtherealKirin : EtherealMount
	{
		[Constructable]
		public EtherealKirin() : base( 0x25A0, 0x3EAD ) { Name = "Ethereal Ki-Rin"; }
		public EtherealKirin( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EtherealLlama : EtherealMount
	{
		[Constructable]
		public EtherealLlama() : base( 0x20F6, 0x3EAB ) { Name = "Ethereal Llama"; }
		public EtherealLlama( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EtherealOstard : EtherealMount
	{
		[Constructable]
		public EtherealOstard() : base( 0x2135, 0x3EAC ) { Name = "Ethereal Ostard"; }
		public EtherealOstard( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EtherealReptalon : EtherealMount
	{
		[Constructable]
		public EtherealReptalon() : base( 0x2D95, 0x3E90 ) { Name = "Ethereal Reptalon"; }
		public EtherealReptalon( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EtherealRidgeback : EtherealMount
	{
		[Constructable]
		public EtherealRidgeback() : base( 0x2615, 0x3E9A ) { Name = "Ethereal Ridgeback"; }
		public EtherealRidgeback( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EtherealSwampDragon : EtherealMount
	{
		[Constructable]
		public EtherealSwampDragon() : base( 0x2619, 0x3E98 ) { Name = "Ethereal Swamp Dragon"; }
		public EtherealSwampDragon( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EtherealUnicorn : EtherealMount
	{
		[Constructable]
		public EtherealUnicorn() : base( 0x25CE, 0x3EB4 ) { Name = "Ethereal Unicorn"; }
		public EtherealUnicorn( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
