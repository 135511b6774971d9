// Stand-in for the host game server: creature loot (Loot helpers, the named LootPacks), the corpse,
// and the random name lists.
using System;
using System.Collections.Generic;
using Server.Items;

namespace Server
{
	/// <summary>A named loot pack of a grade: at spawning it packs gold, at death random items of its grade.</summary>
	public class LootPack
	{
		/// <summary>
		/// A pack here is only a grade and an item list; RunUO's packs are tables of entries with
		/// chances, and its Generate also takes the creature and luck.
		/// </summary>
		public static readonly LootPack Poor = new LootPack( "Poor", 1 );
		public static readonly LootPack Meager = new LootPack( "Meager", 2 );
		public static readonly LootPack Average = new LootPack( "Average", 3 );
		public static readonly LootPack Rich = new LootPack( "Rich", 4 );
		public static readonly LootPack FilthyRich = new LootPack( "FilthyRich", 5 );
		public static readonly LootPack UltraRich = new LootPack( "UltraRich", 6 );
		public static readonly LootPack SuperBoss = new LootPack( "SuperBoss", 7 );
		public static readonly LootPack AosUltraRich = new LootPack( "AosUltraRich", 6 );
		public static readonly LootPack AosSuperBoss = new LootPack( "AosSuperBoss", 7 );
		/// <summary>
		/// Only rubies here, where RunUO's gem pack draws from all the gem types.
		/// </summary>
		public static readonly LootPack Gems = new LootPack( "Gems", 0, typeof( Ruby ) );
		public static readonly LootPack Potions = new LootPack( "Potions", 0, typeof( GreaterPoisonPotion ), typeof( DeadlyPoisonPotion ) );
		/// <summary>
		/// These two give nothing here, having grade 0 and no items; RunUO's give spell scrolls.
		/// </summary>
		public static readonly LootPack MedScrolls = new LootPack( "MedScrolls", 0 );
		public static readonly LootPack HighScrolls = new LootPack( "HighScrolls", 0 );

		private string m_Name;
		private int m_Grade;
		private Type[] m_Items;

		public LootPack( string name ) : this( name, 0 ) { }

		public LootPack( string name, int grade, params Type[] items )
		{
			m_Name = name;
			m_Grade = grade;
			m_Items = items;
		}

		/// <summary>Gold (grade squared times 25 to 50) at spawning; at death one random weapon, armour or
		/// jewel for each grade above 2, or one of the pack's own items.</summary>
		public void Generate( Container cont, bool spawning )
		{
			if ( spawning )
			{
				if ( m_Grade > 0 )
					cont.DropItem( new Gold( m_Grade * m_Grade * Utility.RandomMinMax( 25, 50 ) ) );
				return;
			}
			if ( m_Items.Length > 0 )
				Drop( cont, Loot.Construct( m_Items ) );
			for ( int i = 2; i < m_Grade; ++i )
				Drop( cont, Utility.RandomBool() ? Loot.RandomMPWeapon( m_Grade, m_Grade, 0 ) : Loot.RandomArmorOrShieldOrJewelry( m_Grade ) );
		}

		private static void Drop( Container cont, Item item )
		{
			if ( item != null )
				cont.DropItem( item );
		}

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

		/// <summary>The shard's random masterpiece weapon: KIND 0 a melee weapon, 1 a ranged one, else any; its
		/// masterpiece points are drawn from the band MIN..MAX.</summary>
		public static Item RandomMPWeapon( int minIntensity, int maxIntensity, int kind )
		{
			Type[] types = Array.FindAll( m_WeaponTypes, t => kind > 1 || typeof( BaseRanged ).IsAssignableFrom( t ) == ( kind == 1 ) );
			BaseWeapon weapon = Construct( types ) as BaseWeapon;
			if ( weapon != null )
				weapon.MasterPiecePoints = Utility.RandomMinMax( minIntensity, maxIntensity );
			return weapon;
		}
	}

	public static class NameList
	{
		/// <summary>
		/// Fixed lists here; RunUO loads its name lists from a data file, and a name of no list
		/// gives an empty string there but the name itself here.
		/// </summary>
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
