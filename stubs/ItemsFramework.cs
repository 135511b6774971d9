// Stand-in for the host game server's item frameworks: addons, lights, doors, moongates, statics,
// statuettes, collection boxes, traps, spellbooks, potions and kegs, beverages, food, scrolls,
// tools (a runic tool's random magic properties) and gold. State lives in fields and is saved;
// effects and packets do nothing.
using System;
using System.Collections.Generic;

namespace Server.Items
{
	/// <summary>
	/// Gives the server's item types enough state and behaviour to be built, used and saved.
	/// Serialize overrides append a version 0 and their own fields after the base's, and
	/// Deserialize reads them back in the same order. Addons place components at offsets that
	/// follow the addon's moves and deletion. Collection boxes turn donations into box points,
	/// per-donor balances and tiers. Traps fire from OnMoveOver or when a mobile enters range,
	/// limited by a reset delay. Explosion potions set off other items in range through Trigger.
	/// Runic tools draw distinct random properties from per-kind tables.
	/// </summary>
	public class AddonComponent : Item
	{
		public BaseAddon Addon { get; set; }
		public Point3D Offset { get; set; }

		[Constructable]
		public AddonComponent( int itemID ) : base( itemID ) { Movable = false; }
		public AddonComponent( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( Addon ); writer.Write( Offset ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Addon = reader.ReadItem() as BaseAddon; Offset = reader.ReadPoint3D(); }
	}

	/// <summary>An item made of components placed at offsets from it; they move and go with it.</summary>
	public class BaseAddon : Item
	{
		public readonly List<AddonComponent> Components = new List<AddonComponent>();

		public BaseAddon() : base( 1 ) { Movable = false; Visible = false; }
		public BaseAddon( Serial serial ) : base( serial ) { }

		public void AddComponent( AddonComponent c, int x, int y, int z )
		{
			c.Addon = this;
			c.Offset = new Point3D( x, y, z );
			Components.Add( c );
			c.MoveToWorld( new Point3D( X + x, Y + y, Z + z ), Map );
		}

		public override void OnLocationChange( Point3D oldLocation )
		{
			foreach ( AddonComponent c in Components )
				c.MoveToWorld( new Point3D( X + c.Offset.X, Y + c.Offset.Y, Z + c.Offset.Z ), Map );
		}

		public override void OnAfterDelete()
		{
			foreach ( AddonComponent c in Components.ToArray() )
				c.Delete();
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 );
			writer.Write( Components.Count );
			foreach ( AddonComponent c in Components )
				writer.Write( c );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			for ( int i = reader.ReadInt(); i > 0; --i )
			{
				AddonComponent c = reader.ReadItem() as AddonComponent;
				if ( c != null )
					Components.Add( c );
			}
		}
	}

	/// <summary>A deed that stands for an addon.</summary>
	public class BaseAddonDeed : Item
	{
		public BaseAddonDeed() : base( 0x14F0 ) { Weight = 1.0; }
		public BaseAddonDeed( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BaseLight : Item
	{
		private bool m_Burning;

		public virtual int LitItemID { get { return ItemID; } }
		public virtual int UnlitItemID { get { return ItemID; } }
		public TimeSpan Duration { get; set; }
		public bool Protected { get; set; }

		public bool Burning
		{
			get { return m_Burning; }
			set { m_Burning = value; ItemID = value ? LitItemID : UnlitItemID; }
		}

		public BaseLight( int itemID ) : base( itemID ) { }
		public BaseLight( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( m_Burning ); writer.Write( Duration ); writer.Write( Protected ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); m_Burning = reader.ReadBool(); Duration = reader.ReadTimeSpan(); Protected = reader.ReadBool(); }
	}

	public class BaseDoor : Item
	{
		public bool Open { get; set; }

		public BaseDoor( int itemID ) : base( itemID ) { Movable = false; }
		public BaseDoor( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( Open ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Open = reader.ReadBool(); }
	}

	/// <summary>A gate that sends whoever uses it to Target on TargetMap.</summary>
	public class Moongate : Item
	{
		public Point3D Target { get; set; }
		public Map TargetMap { get; set; }
		public bool Dispellable { get; set; }
		public virtual bool ShowFeluccaWarning { get { return false; } }
		public virtual bool CheckTravel { get { return false; } }

		[Constructable]
		public Moongate() : this( Point3D.Zero, null ) { }

		public Moongate( Point3D target, Map targetMap ) : base( 0xF6C )
		{
			Movable = false;
			Light = LightType.Circle300;
			Target = target;
			TargetMap = targetMap;
		}

		public Moongate( Serial serial ) : base( serial ) { }

		public override void OnDoubleClick( Mobile from ) { UseGate( from ); }

		public override bool OnMoveOver( Mobile m ) { UseGate( m ); return true; }

		/// <summary>Moves m to the target unless something m carries refuses to travel.</summary>
		public virtual void UseGate( Mobile m )
		{
			if ( TargetMap == null || TargetMap == Map.Internal )
				return;
			if ( m.Region != null && !m.Region.AllowTravel() )
			{
				m.SendMessage( "You cannot travel from here." );
				return;
			}
			if ( m.Backpack != null )
				foreach ( Item item in m.Backpack.FindItemsByType( typeof( Item ) ) )
					if ( !item.OnTravelWith( m ) )
						return;
			m.MoveToWorld( Target, TargetMap );
		}

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( Target ); writer.Write( TargetMap ); writer.Write( Dispellable ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Target = reader.ReadPoint3D(); TargetMap = reader.ReadMap(); Dispellable = reader.ReadBool(); }
	}

	public class Static : Item
	{
		[Constructable]
		public Static( int itemID ) : base( itemID ) { Movable = false; }
		public Static( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BaseStatuette : Item
	{
		public bool TurnedOn { get; set; }
		/// <summary>
		/// Nothing here overrides OnMovement, so a statuette that is turned on and locked down
		/// reacts to nobody, where the server's statuettes play a sound when someone moves near.
		/// </summary>
		public override bool HandlesOnMovement { get { return TurnedOn && IsLockedDown; } }

		public BaseStatuette( int itemID ) : base( itemID ) { }
		public BaseStatuette( Serial serial ) : base( serial ) { }

		public override void OnDoubleClick( Mobile from )
		{
			TurnedOn = !TurnedOn;
			from.SendMessage( TurnedOn ? "You turn the statuette on." : "You turn the statuette off." );
		}

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( TurnedOn ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); TurnedOn = reader.ReadBool(); }
	}

	public enum MonsterStatuetteType { ShimmeringEffusion, CorporealBrume, MantraEffervescence, FetidEssence }

	public class MonsterStatuette : Item
	{
		public MonsterStatuetteType Type { get; set; }
		public bool TurnedOn { get; set; }

		[Constructable]
		public MonsterStatuette() : this( MonsterStatuetteType.ShimmeringEffusion ) { }

		[Constructable]
		public MonsterStatuette( MonsterStatuetteType type ) : base( 0x2D94 ) { Type = type; Weight = 1.0; LootType = LootType.Blessed; }
		public MonsterStatuette( Serial serial ) : base( serial ) { }

		public override void OnDoubleClick( Mobile from ) { TurnedOn = !TurnedOn; }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( (int)Type ); writer.Write( TurnedOn ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Type = (MonsterStatuetteType)reader.ReadInt(); TurnedOn = reader.ReadBool(); }
	}

	public enum Collection { CostumeCollection, EasterCollection, BoneCollection }

	/// <summary>An entry of a collection box: what it takes or gives, how it looks, and its points.</summary>
	public class CollectionItem
	{
		public Type Type { get; private set; }
		public int ItemID { get; private set; }
		public int Tooltip { get; private set; }
		public string Name { get; private set; }
		public int Hue { get; private set; }
		public double Points { get; private set; }

		public CollectionItem( Type type, int itemID, int tooltip, string name, int hue, double points )
		{
			Type = type;
			ItemID = itemID;
			Tooltip = tooltip;
			Name = name;
			Hue = hue;
			Points = points;
		}
	}

	/// <summary>A community box: donations raise its points, each NextTier points a tier up to MaxTier.</summary>
	public class BaseCollectionItem : Item
	{
		public List<CollectionItem> Donations = new List<CollectionItem>();
		public List<CollectionItem> Rewards = new List<CollectionItem>();
		public List<List<object>> Tiers = new List<List<object>>();

		public virtual Collection CollectionID { get { return Collection.CostumeCollection; } }
		public virtual int MaxTier { get { return 0; } }
		public int Tier { get; set; }
		public long Points { get; set; }
		public long StartTier { get; set; }
		public long NextTier { get; set; }
		public long DailyDecay { get; set; }

		public BaseCollectionItem( int itemID ) : base( itemID ) { Movable = false; Init(); }
		public BaseCollectionItem( Serial serial ) : base( serial ) { }

		public virtual void Init()
		{
			Donations.Clear();
			Rewards.Clear();
		}

		public virtual void IncreaseTier()
		{
			if ( Tier < MaxTier )
				Tier++;
		}

		private Dictionary<Mobile, long> m_Donors = new Dictionary<Mobile, long>();

		/// <summary>The points a player has donated and not yet spent on rewards.</summary>
		public long GetPoints( Mobile m )
		{
			long points;
			return m_Donors.TryGetValue( m, out points ) ? points : 0;
		}

		public CollectionItem FindDonation( Type type )
		{
			return Donations.Find( c => c.Type == type );
		}

		/// <summary>Takes the item for its listed points, credits the donor, and raises the tiers the total reaches.</summary>
		public bool Donate( Mobile from, Item item )
		{
			CollectionItem entry = FindDonation( item.GetType() );
			if ( entry == null )
			{
				from.SendMessage( "The collection does not accept that item." );
				return false;
			}
			long points = (long)( entry.Points * item.Amount );
			item.Delete();
			Points += points;
			m_Donors[from] = GetPoints( from ) + points;
			from.SendMessage( "You donate {0} points to the collection; you have {1} points.", points, GetPoints( from ) );
			while ( Tier < MaxTier && Points >= StartTier + NextTier * Tier )
			{
				int tier = Tier;
				IncreaseTier();
				if ( Tier == tier )
					break;
				from.SendMessage( "The collection has reached tier {0}!", Tier );
			}
			return true;
		}

		/// <summary>Gives the reward for its listed points out of the player's donated points.</summary>
		public void Reward( Mobile from, CollectionItem entry )
		{
			if ( GetPoints( from ) < entry.Points )
			{
				from.SendMessage( "You do not have enough points for that reward." );
				return;
			}
			Item item = Activator.CreateInstance( entry.Type ) as Item;
			if ( item == null )
				return;
			m_Donors[from] = GetPoints( from ) - (long)entry.Points;
			from.AddToBackpack( item );
			from.SendMessage( "You receive {0}; you have {1} points left.", entry.Name, GetPoints( from ) );
		}

		public override void OnDoubleClick( Mobile from )
		{
			if ( !from.InRange( GetWorldLocation(), 2 ) )
				from.SendLocalizedMessage( 500446 ); // That is too far away.
			else
				from.SendGump( new Server.Gumps.CommunityCollectionGump( from, this ) );
		}

		public override bool OnDragDrop( Mobile from, Item dropped )
		{
			if ( !from.InRange( GetWorldLocation(), 2 ) )
			{
				from.SendLocalizedMessage( 500446 ); // That is too far away.
				return false;
			}
			return Donate( from, dropped );
		}

		public override void OnAfterDelete()
		{
			foreach ( List<object> list in Tiers )
				foreach ( object o in list )
					if ( o is Item )
						( (Item)o ).Delete();
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 );
			writer.Write( Tier );
			writer.Write( Points );
			writer.Write( StartTier );
			writer.Write( NextTier );
			writer.Write( DailyDecay );
			writer.Write( Tiers.Count );
			foreach ( List<object> list in Tiers )
			{
				writer.Write( list.Count );
				foreach ( object o in list )
					writer.Write( o as Item );
			}
			writer.Write( m_Donors.Count );
			foreach ( KeyValuePair<Mobile, long> kv in m_Donors )
			{
				writer.Write( kv.Key );
				writer.Write( kv.Value );
			}
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			Tier = reader.ReadInt();
			Points = reader.ReadLong();
			StartTier = reader.ReadLong();
			NextTier = reader.ReadLong();
			DailyDecay = reader.ReadLong();
			for ( int i = reader.ReadInt(); i > 0; --i )
			{
				List<object> list = new List<object>();
				for ( int j = reader.ReadInt(); j > 0; --j )
				{
					Item item = reader.ReadItem();
					if ( item != null )
						list.Add( item );
				}
				Tiers.Add( list );
			}
			for ( int i = reader.ReadInt(); i > 0; --i )
			{
				Mobile m = reader.ReadMobile();
				long points = reader.ReadLong();
				if ( m != null )
					m_Donors[m] = points;
			}
			Init();
		}
	}

	/// <summary>A trap: OnTrigger runs when stepped on, or when someone comes in range if passive.</summary>
	public class BaseTrap : Item
	{
		private DateTime m_NextTrigger;

		public virtual bool PassivelyTriggered { get { return false; } }
		public virtual TimeSpan PassiveTriggerDelay { get { return TimeSpan.Zero; } }
		public virtual int PassiveTriggerRange { get { return -1; } }
		public virtual TimeSpan ResetDelay { get { return TimeSpan.Zero; } }
		public override bool HandlesOnMovement { get { return true; } }

		public BaseTrap( int itemID ) : base( itemID ) { Movable = false; }
		public BaseTrap( Serial serial ) : base( serial ) { }

		public virtual void OnTrigger( Mobile from ) { }

		public int GetEffectHue() { return Hue == 0 ? 0 : Hue - 1; }

		private void TryTrigger( Mobile m )
		{
			if ( DateTime.UtcNow < m_NextTrigger )
				return;
			m_NextTrigger = DateTime.UtcNow + ResetDelay;
			OnTrigger( m );
		}

		public override void OnMovement( Mobile m, Point3D oldLocation )
		{
			if ( !PassivelyTriggered || m.Map != Map || !InRange( m.Location, PassiveTriggerRange ) || InRange( oldLocation, PassiveTriggerRange ) )
				return;
			if ( PassiveTriggerDelay > TimeSpan.Zero )
				Timer.DelayCall( PassiveTriggerDelay, () => { if ( !Deleted && m.Map == Map && InRange( m.Location, PassiveTriggerRange ) ) TryTrigger( m ); } );
			else
				TryTrigger( m );
		}

		public override bool OnMoveOver( Mobile m )
		{
			if ( !PassivelyTriggered )
				TryTrigger( m );
			return true;
		}

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Spellbook : Item
	{
		public ulong Content { get; set; }
		public SlayerName Slayer { get; set; }
		public AosAttributes Attributes { get; private set; } = new AosAttributes();

		[Constructable]
		public Spellbook() : this( (ulong)0 ) { }

		[Constructable]
		public Spellbook( ulong content ) : this( content, 0xEFA ) { }

		public Spellbook( ulong content, int itemID ) : base( itemID )
		{
			Content = content;
			Layer = Layer.OneHanded;
			Weight = 3.0;
		}

		public Spellbook( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 );
			writer.Write( (long)Content );
			writer.Write( (int)Slayer );
			Attributes.Serialize( writer );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			Content = (ulong)reader.ReadLong();
			Slayer = (SlayerName)reader.ReadInt();
			Attributes.Deserialize( reader );
		}
	}

	public class BookOfChivalry : Spellbook
	{
		[Constructable]
		public BookOfChivalry() : this( (ulong)0x3FF ) { }

		[Constructable]
		public BookOfChivalry( ulong content ) : base( content, 0x2252 ) { }

		public BookOfChivalry( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ClaininsSpellbook : Spellbook
	{
		[Constructable]
		public ClaininsSpellbook() : base( ulong.MaxValue ) { Name = "Clainin's Spellbook"; LootType = LootType.Blessed; }
		public ClaininsSpellbook( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ScrappersCompendium : Spellbook
	{
		[Constructable]
		public ScrappersCompendium() : base( ulong.MaxValue ) { Name = "Scrapper's Compendium"; Hue = 0x494; }
		public ScrappersCompendium( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public enum PotionEffect
	{
		Nightsight, CureLesser, Cure, CureGreater, Agility, AgilityGreater, Strength, StrengthGreater,
		PoisonLesser, Poison, PoisonGreater, PoisonDeadly, Refresh, RefreshTotal, HealLesser, Heal,
		HealGreater, ExplosionLesser, Explosion, ExplosionGreater
	}

	public class BasePotion : Item
	{
		public PotionEffect PotionEffect { get; set; }

		public BasePotion( int itemID, PotionEffect effect ) : base( itemID ) { PotionEffect = effect; Stackable = true; Weight = 1.0; }
		public BasePotion( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( (int)PotionEffect ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); PotionEffect = (PotionEffect)reader.ReadInt(); }
	}

	public class BaseExplosionPotion : BasePotion
	{
		public virtual int MinDamage { get { return 0; } }
		public virtual int MaxDamage { get { return 0; } }
		public virtual int ExplosionRange { get { return 2; } }
		public override bool CanBeTriggered { get { return true; } }

		public BaseExplosionPotion( PotionEffect effect ) : base( 0xF0D, effect ) { }
		public BaseExplosionPotion( Serial serial ) : base( serial ) { }

		/// <summary>Drinking one means throwing it: the pick of a spot, an item or a mobile sets it off there.</summary>
		public override void OnDoubleClick( Mobile from )
		{
			if ( !IsChildOf( from.Backpack ) )
				from.SendLocalizedMessage( 1060640 ); // The item must be in your backpack to use it.
			else
				from.Target = new ThrowTarget( this );
		}

		/// <summary>A blast or a weapon's hit on the potion where it lies sets it off.</summary>
		public override bool OnTrigger( Mobile from, Item itemfrom, TriggerType type )
		{
			if ( type != TriggerType.Imbibed && type != TriggerType.WeaponDamage )
				return false;
			Explode( from, GetWorldLocation(), Map );
			return true;
		}

		/// <summary>One potion of the stack bursts at the spot: the mobiles within range are burnt, the items within range are set off.</summary>
		public void Explode( Mobile from, Point3D loc, Map map )
		{
			// Explodes immediately, with no countdown, throw flight, effect or sound. The server's
			// explosion potion counts down after use and explodes where it lands.
			if ( Deleted || map == null )
				return;
			Consume();
			List<Mobile> mobiles = new List<Mobile>( map.GetMobilesInRange( loc, ExplosionRange ) );
			List<Item> items = new List<Item>( map.GetItemsInRange( loc, ExplosionRange ) );
			if ( from != null )
				from.SendMessage( "The potion explodes!" );
			foreach ( Mobile m in mobiles )
				AOS.Damage( m, from, Utility.RandomMinMax( MinDamage, MaxDamage ), 0, 100, 0, 0, 0 );
			foreach ( Item i in items )
				if ( i != this && !i.Deleted )
					i.Trigger( from, this, TriggerType.Imbibed );
		}

		private class ThrowTarget : Server.Targeting.Target
		{
			private BaseExplosionPotion m_Potion;

			public ThrowTarget( BaseExplosionPotion potion ) : base( 12, true, Server.Targeting.TargetFlags.Harmful ) { m_Potion = potion; }

			protected override void OnTarget( Mobile from, object targeted )
			{
				IPoint3D p = targeted as IPoint3D;
				if ( p != null && m_Potion.IsChildOf( from.Backpack ) )
					m_Potion.Explode( from, new Point3D( p.X, p.Y, p.Z ), from.Map );
			}
		}

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ExplosionPotion : BaseExplosionPotion
	{
		public override int MinDamage { get { return 10; } }
		public override int MaxDamage { get { return 20; } }

		[Constructable]
		public ExplosionPotion() : base( PotionEffect.Explosion ) { }
		public ExplosionPotion( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GreaterPoisonPotion : BasePotion
	{
		[Constructable]
		public GreaterPoisonPotion() : base( 0xF0A, PotionEffect.PoisonGreater ) { }
		public GreaterPoisonPotion( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DeadlyPoisonPotion : BasePotion
	{
		[Constructable]
		public DeadlyPoisonPotion() : base( 0xF0A, PotionEffect.PoisonDeadly ) { }
		public DeadlyPoisonPotion( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PotionKeg : Item
	{
		public PotionEffect Type { get; set; }
		public int Held { get; set; }

		[Constructable]
		public PotionKeg() : base( 0x1940 ) { Weight = 1.0; }
		public PotionKeg( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( (int)Type ); writer.Write( Held ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Type = (PotionEffect)reader.ReadInt(); Held = reader.ReadInt(); }
	}

	public enum BeverageType { Ale, Cider, Liquor, Milk, Wine, Water }

	public class BeverageBottle : Item
	{
		public BeverageType Content { get; set; }
		public int Quantity { get; set; }

		[Constructable]
		public BeverageBottle( BeverageType type ) : base( 0x99B ) { Content = type; Quantity = 5; Weight = 1.0; }
		public BeverageBottle( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( (int)Content ); writer.Write( Quantity ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Content = (BeverageType)reader.ReadInt(); Quantity = reader.ReadInt(); }
	}

	public class Food : Item
	{
		public int FillFactor { get; set; }

		public Food( int itemID ) : this( 1, itemID ) { }
		public Food( int amount, int itemID ) : base( itemID ) { Stackable = true; Amount = amount; FillFactor = 1; }
		public Food( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( FillFactor ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); FillFactor = reader.ReadInt(); }
	}

	public class SpecialScroll : Item
	{
		public SkillName Skill { get; set; }
		public double Value { get; set; }

		public SpecialScroll( SkillName skill, double value ) : base( 0x14F0 ) { Skill = skill; Value = value; Weight = 1.0; }
		public SpecialScroll( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( (int)Skill ); writer.Write( Value ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Skill = (SkillName)reader.ReadInt(); Value = reader.ReadDouble(); }
	}

	public class PowerScroll : SpecialScroll
	{
		[Constructable]
		public PowerScroll( SkillName skill, double value ) : base( skill, value ) { Hue = 0x481; }
		public PowerScroll( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class StatCapScroll : SpecialScroll
	{
		[Constructable]
		public StatCapScroll( int value ) : base( (SkillName)0, value ) { Hue = 0x481; }
		public StatCapScroll( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BaseTool : Item
	{
		public int UsesRemaining { get; set; }

		/// <summary>
		/// Starts with a fixed 50 uses, where the server's tool picks its uses at random between 25
		/// and 75.
		/// </summary>
		public BaseTool( int itemID ) : this( 50, itemID ) { }
		public BaseTool( int uses, int itemID ) : base( itemID ) { UsesRemaining = uses; Weight = 1.0; }
		public BaseTool( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( UsesRemaining ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); UsesRemaining = reader.ReadInt(); }
	}

	public class BaseRunicTool : BaseTool
	{
		public CraftResource Resource { get; set; }

		public BaseRunicTool( CraftResource resource, int itemID ) : base( itemID ) { Resource = resource; }
		public BaseRunicTool( CraftResource resource, int uses, int itemID ) : base( uses, itemID ) { Resource = resource; }
		public BaseRunicTool( Serial serial ) : base( serial ) { }

		/// <summary>The host's random magic properties: COUNT different properties of the item's kind, each at
		/// a random intensity from MIN to MAX percent of its greatest value (at least 1).</summary>
		public static void ApplyAttributesTo( BaseWeapon weapon, bool isRunicTool, int luckChance, int attributeCount, int min, int max )
		{
			// isRunicTool and luckChance are ignored in this stub, though the server's generator
			// uses them to shape the intensities. Every property is simply scaled by the drawn
			// percent of its maximum.
			AosAttributes a = weapon.Attributes;
			AosWeaponAttributes w = weapon.WeaponAttributes;
			Apply( attributeCount, min, max, new Prop[]
			{
				new Prop( v => a.WeaponDamage = v, 50 ), new Prop( v => a.WeaponSpeed = v, 30 ), new Prop( v => a.AttackChance = v, 15 ),
				new Prop( v => a.DefendChance = v, 15 ), new Prop( v => a.Luck = v, 100 ), new Prop( v => a.SpellChanneling = v, 1 ),
				new Prop( v => w.HitLeechHits = v, 50 ), new Prop( v => w.HitLeechStam = v, 50 ), new Prop( v => w.HitLeechMana = v, 50 ),
				new Prop( v => w.HitLowerAttack = v, 50 ), new Prop( v => w.HitLowerDefend = v, 50 ), new Prop( v => w.HitHarm = v, 50 ),
				new Prop( v => w.HitFireball = v, 50 ), new Prop( v => w.HitLightning = v, 50 ), new Prop( v => w.SelfRepair = v, 5 ),
				new Prop( v => w.DurabilityBonus = v, 100 ), new Prop( v => w.LowerStatReq = v, 100 )
			} );
		}

		public static void ApplyAttributesTo( BaseArmor armor, bool isRunicTool, int luckChance, int attributeCount, int min, int max )
		{
			// isRunicTool and luckChance are ignored here too, as in the weapon version.
			AosAttributes a = armor.Attributes;
			AosArmorAttributes r = armor.ArmorAttributes;
			Apply( attributeCount, min, max, new Prop[]
			{
				new Prop( v => a.BonusHits = v, 5 ), new Prop( v => a.BonusStam = v, 8 ), new Prop( v => a.BonusMana = v, 8 ),
				new Prop( v => a.RegenHits = v, 2 ), new Prop( v => a.RegenStam = v, 3 ), new Prop( v => a.RegenMana = v, 2 ),
				new Prop( v => a.LowerManaCost = v, 8 ), new Prop( v => a.LowerRegCost = v, 20 ), new Prop( v => a.ReflectPhysical = v, 15 ),
				new Prop( v => a.Luck = v, 100 ), new Prop( v => a.NightSight = v, 1 ), new Prop( v => r.SelfRepair = v, 5 ),
				new Prop( v => r.DurabilityBonus = v, 100 ), new Prop( v => r.LowerStatReq = v, 100 ),
				new Prop( v => armor.PhysicalBonus = v, 15 ), new Prop( v => armor.FireBonus = v, 15 ), new Prop( v => armor.ColdBonus = v, 15 ),
				new Prop( v => armor.PoisonBonus = v, 15 ), new Prop( v => armor.EnergyBonus = v, 15 )
			} );
		}

		public static void ApplyAttributesTo( BaseJewel jewelry, bool isRunicTool, int luckChance, int attributeCount, int min, int max )
		{
			// isRunicTool and luckChance are ignored here too, as in the weapon version.
			AosAttributes a = jewelry.Attributes;
			AosElementAttributes r = jewelry.Resistances;
			Apply( attributeCount, min, max, new Prop[]
			{
				new Prop( v => a.BonusStr = v, 8 ), new Prop( v => a.BonusDex = v, 8 ), new Prop( v => a.BonusInt = v, 8 ),
				new Prop( v => a.AttackChance = v, 15 ), new Prop( v => a.DefendChance = v, 15 ), new Prop( v => a.WeaponDamage = v, 25 ),
				new Prop( v => a.SpellDamage = v, 12 ), new Prop( v => a.CastSpeed = v, 1 ), new Prop( v => a.CastRecovery = v, 3 ),
				new Prop( v => a.LowerManaCost = v, 8 ), new Prop( v => a.LowerRegCost = v, 20 ), new Prop( v => a.EnhancePotions = v, 25 ),
				new Prop( v => a.Luck = v, 100 ), new Prop( v => a.NightSight = v, 1 ), new Prop( v => r.Physical = v, 15 ),
				new Prop( v => r.Fire = v, 15 ), new Prop( v => r.Cold = v, 15 ), new Prop( v => r.Poison = v, 15 ), new Prop( v => r.Energy = v, 15 )
			} );
		}

		private class Prop
		{
			public Action<int> Set;
			public int Max;
			public Prop( Action<int> set, int max ) { Set = set; Max = max; }
		}

		private static void Apply( int count, int min, int max, Prop[] props )
		{
			List<Prop> left = new List<Prop>( props );
			for ( int i = 0; i < count && left.Count > 0; ++i )
			{
				Prop p = left[Utility.Random( left.Count )];
				left.Remove( p );
				int percent = Math.Min( 100, Utility.RandomMinMax( Math.Min( min, max ), Math.Max( min, max ) ) );
				p.Set( Math.Max( 1, p.Max * percent / 100 ) );
			}
		}

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( (int)Resource ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Resource = (CraftResource)reader.ReadInt(); }
	}

	public class Gold : Item
	{
		[Constructable]
		public Gold() : this( 1 ) { }

		[Constructable]
		public Gold( int amountFrom, int amountTo ) : this( amountFrom + Utility.Random( amountTo - amountFrom + 1 ) ) { }

		[Constructable]
		public Gold( int amount ) : base( 0xEED ) { Stackable = true; Amount = amount; Weight = 0.02; }

		public Gold( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
