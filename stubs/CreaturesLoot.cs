// Stand-in for the host game server: creature loot (Loot helpers, the named LootPacks), the corpse,
// and the random name lists.
using System;
using System.Collections.Generic;
using Server.Items;

namespace Server
{
	/// <summary>A named loot pack; what it drops comes with the death work.</summary>
	public class LootPack
	{
		public static readonly LootPack Poor = new LootPack( "Poor" );
		public static readonly LootPack Meager = new LootPack( "Meager" );
		public static readonly LootPack Average = new LootPack( "Average" );
		public static readonly LootPack Rich = new LootPack( "Rich" );
		public static readonly LootPack FilthyRich = new LootPack( "FilthyRich" );
		public static readonly LootPack UltraRich = new LootPack( "UltraRich" );
		public static readonly LootPack SuperBoss = new LootPack( "SuperBoss" );
		public static readonly LootPack AosUltraRich = new LootPack( "AosUltraRich" );
		public static readonly LootPack AosSuperBoss = new LootPack( "AosSuperBoss" );
		public static readonly LootPack Gems = new LootPack( "Gems" );
		public static readonly LootPack Potions = new LootPack( "Potions" );
		public static readonly LootPack MedScrolls = new LootPack( "MedScrolls" );
		public static readonly LootPack HighScrolls = new LootPack( "HighScrolls" );

		private string m_Name;
		public LootPack( string name ) { m_Name = name; }

		public override string ToString() { return m_Name; }
	}

	public static class Loot
	{
		private static Type[] m_WeaponTypes = new Type[]
		{
			typeof( Broadsword ), typeof( Longsword ), typeof( VikingSword ), typeof( Kryss ), typeof( Dagger ),
			typeof( Mace ), typeof( Maul ), typeof( WarMace ), typeof( Club ), typeof( Halberd ), typeof( Scythe ),
			typeof( ShortSpear ), typeof( WarFork ), typeof( Cleaver ), typeof( Bow ), typeof( CompositeBow )
		};

		private static Type[] m_ArmorTypes = new Type[]
		{
			typeof( PlateArms ), typeof( PlateChest ), typeof( PlateGloves ), typeof( PlateGorget ), typeof( PlateHelm ), typeof( PlateLegs ),
			typeof( ChainChest ), typeof( ChainCoif ), typeof( ChainLegs ), typeof( StuddedChest ), typeof( StuddedGloves ),
			typeof( LeatherArms ), typeof( LeatherGloves ), typeof( BoneArms ), typeof( BoneGloves ), typeof( BoneHelm ), typeof( BoneLegs ),
			typeof( WoodenKiteShield )
		};

		private static Type[] m_JewelryTypes = new Type[]
		{
			typeof( GoldRing ), typeof( GoldBracelet ), typeof( GoldNecklace ), typeof( Necklace )
		};

		public static Item Construct( Type type )
		{
			try { return Activator.CreateInstance( type ) as Item; }
			catch { return null; }
		}

		public static Item Construct( Type[] types )
		{
			return types.Length == 0 ? null : Construct( types[Utility.Random( types.Length )] );
		}

		public static Item RandomJewelry() { return Construct( m_JewelryTypes ); }

		public static Item RandomArmorOrShieldOrJewelry( int level )
		{
			return Utility.Random( m_ArmorTypes.Length + m_JewelryTypes.Length ) < m_ArmorTypes.Length ? Construct( m_ArmorTypes ) : RandomJewelry();
		}

		private static Item RandomWeapon() { return Construct( m_WeaponTypes ); }

		/// <summary>The shard's random weapon of a loot-intensity band; its magic properties come with the loot work.</summary>
		public static Item RandomMPWeapon( int minIntensity, int maxIntensity, int kind ) { return RandomWeapon(); }
	}

	public static class NameList
	{
		private static Dictionary<string, string[]> m_Lists = new Dictionary<string, string[]>( StringComparer.OrdinalIgnoreCase )
		{
			{ "male", new string[] { "Adam", "Bran", "Cedric", "Dorian", "Edgar", "Fenwick", "Garrett", "Hugo" } },
			{ "female", new string[] { "Alys", "Brenna", "Celia", "Dara", "Elena", "Fiona", "Gwen", "Helena" } },
			{ "tokuno male", new string[] { "Akio", "Daisuke", "Hiroshi", "Kenji", "Takeshi" } },
			{ "tokuno female", new string[] { "Aiko", "Emi", "Hana", "Keiko", "Yumi" } },
			{ "demon knight", new string[] { "Ashtaroth", "Belial", "Malphas", "Zepar" } }
		};

		public static string RandomName( string list )
		{
			string[] names;
			if ( !m_Lists.TryGetValue( list, out names ) )
				return list;
			return names[Utility.Random( names.Length )];
		}
	}
}

namespace Server.Items
{
	public class Corpse : Container
	{
		public bool Channeled { get; set; }
		public Mobile Owner { get; set; }

		public Corpse( Mobile owner ) : base( 0x2006 )
		{
			Owner = owner;
			Movable = false;
			Name = owner == null ? "a corpse" : owner.Name + "'s corpse";
		}

		public Corpse( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 );
			writer.Write( Channeled );
			writer.Write( Owner );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			Channeled = reader.ReadBool();
			Owner = reader.ReadMobile();
		}
	}
}
