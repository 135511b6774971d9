// Stand-in for the host game server's Item and containers: state in fields, items held by a
// container or worn by a mobile, stacks that count and consume, Delete removes from the world,
// and Serialize/Deserialize.
using System;
using System.Collections.Generic;
using Server.Items;
using Server.Network;

namespace Server
{
	/// <summary>
	/// Keeps item state in plain properties and tracks where an item is through Parent and the
	/// holder's Items list. AddItem detaches an item from its old holder before adding it, and
	/// Detach undoes that for an item or mobile holder. RootParent, GetWorldLocation and Map all
	/// climb from an item to its outermost holder. Stacks shrink through Consume and are deleted at
	/// zero, and Delete removes the contents first. Serialize and Deserialize must read back the
	/// written fields in the same order, with each subclass appending its own version number and
	/// fields after its base's.
	/// </summary>
	[AttributeUsage( AttributeTargets.Constructor )]
	public class ConstructableAttribute : Attribute { }

	public enum LootType { Regular, Newbied, Blessed, Cursed, Unlootable }

	public class Item : IEntity
	{
		private Serial m_Serial;
		private Point3D m_Location;
		public List<Item> Items = new List<Item>();

		public Serial Serial { get { return m_Serial; } }
		public int ItemID { get; set; }
		public int Hue { get; set; }
		public string Name { get; set; }
		public int Amount { get; set; }
		public bool Movable { get; set; }
		private Map m_Map;
		/// <summary>The item's map: a held item is on its holder's map (GetWorldLocation gives its spot).</summary>
		public Map Map { get { IEntity root = RootParentEntity; return root != null ? root.Map : m_Map; } set { m_Map = value; } }
		public object Parent { get; set; }
		public bool Deleted { get; private set; }
		public virtual double Weight { get; set; }
		public bool Stackable { get; set; }
		public LootType LootType { get; set; }
		public LightType Light { get; set; }
		public bool Visible { get; set; }
		public Layer Layer { get; set; }
		/// <summary>The shard's engraved text on an item.</summary>
		public string Engraving { get; set; }
		private bool m_LockedDown;

		/// <summary>Locking down takes the item out of a pack onto the spot and fixes it there; only inside a house.</summary>
		public bool IsLockedDown
		{
			get { return m_LockedDown; }
			set
			{
				if ( value && !m_LockedDown )
				{
					Point3D p = GetWorldLocation();
					Map map = RootParentEntity is Mobile ? ( (Mobile)RootParentEntity ).Map : Map;
					if ( Server.Multis.BaseHouse.FindHouseAt( p, map ) == null )
						return;
					if ( Parent != null )
						MoveToWorld( p, map );
					Movable = false;
				}
				else if ( !value && m_LockedDown )
					Movable = true;
				m_LockedDown = value;
			}
		}

		public virtual bool DisplayWeight { get { return true; } }
		public virtual int LabelNumber { get { return 1020000 + ( ItemID & 0x3FFF ); } }
		public virtual string DefaultName { get { return null; } }
		public virtual bool ForceShowProperties { get { return false; } }
		public virtual bool ForceShowName { get { return false; } }
		public virtual bool Nontransferable { get { return false; } }
		public virtual TimeSpan DecayTime { get { return TimeSpan.FromHours( 1.0 ); } }
		public virtual bool BlocksFit { get { return false; } }
		public virtual bool HandlesOnMovement { get { return false; } }
		/// <summary>The shard's trigger hook: whether a field, fire or potion can set this item off.</summary>
		public virtual bool CanBeTriggered { get { return false; } }

		public Point3D Location
		{
			get { return m_Location; }
			set { Point3D old = m_Location; m_Location = value; OnLocationChange( old ); }
		}
		public int X { get { return m_Location.X; } }
		public int Y { get { return m_Location.Y; } }
		public int Z { get { return m_Location.Z; } }

		/// <summary>The outermost container or the mobile that holds this item; null on the ground.</summary>
		public object RootParent
		{
			get
			{
				object p = Parent;
				while ( p is Item && ( (Item)p ).Parent != null )
					p = ( (Item)p ).Parent;
				return p;
			}
		}

		public IEntity RootParentEntity { get { return RootParent as IEntity; } }

		public Item() : this( 1 ) { }

		public Item( int itemID )
		{
			m_Serial = Serial.NewItem;
			ItemID = itemID;
			Amount = 1;
			Movable = true;
			Visible = true;
			Weight = 1.0;
			Map = Map.Internal;
			World.AddItem( this );
		}

		public Item( Serial serial )
		{
			m_Serial = serial;
			World.AddItem( this );
		}

		public virtual void OnLocationChange( Point3D oldLocation ) { }
		public virtual void OnDoubleClick( Mobile from ) { }
		public virtual void OnSingleClick( Mobile from ) { }
		public virtual void OnMovement( Mobile m, Point3D oldLocation ) { }
		public virtual bool OnMoveOver( Mobile m ) { return true; }
		public virtual bool OnDragDrop( Mobile from, Item dropped ) { return Server.Engines.Quests.Bods.BodQuestCrafting.OnDragDrop( from, this, dropped ); }
		public virtual bool OnDroppedInto( Mobile from, Container target, Point3D p ) { return true; }
		public virtual bool OnDroppedOnto( Mobile from, Item target ) { return true; }
		public virtual bool OnDroppedToMobile( Mobile from, Mobile target ) { return true; }
		public virtual bool OnDroppedToWorld( Mobile from, Point3D p ) { return true; }
		public virtual bool OnEquip( Mobile from ) { return true; }
		public virtual void OnAdded( object parent ) { }
		public virtual void OnRemoved( object parent ) { }
		public virtual bool OnTravelWith( Mobile from ) { return true; }
		public virtual bool AllowSecureTrade( Mobile from, Mobile to, Mobile newOwner, bool accepted ) { return true; }
		public virtual void OnDelete() { }
		public virtual void OnAfterDelete() { }
		public virtual void OnAfterLoad() { }

		public virtual void GetProperties( ObjectPropertyList list ) { AddNameProperties( list ); }

		public virtual void AddNameProperties( ObjectPropertyList list ) { AddNameProperty( list ); }

		public virtual void AddNameProperty( ObjectPropertyList list )
		{
			string name = Name ?? DefaultName;
			if ( name != null )
				list.Add( Amount > 1 ? Amount + " " + name : name );
			else
				list.Add( LabelNumber );
		}

		/// <summary>
		/// Empty here, while the server's version refreshes the property list sent to clients, so
		/// property changes reach no client in this stub.
		/// </summary>
		public void InvalidateProperties() { }

		/// <summary>The shard's hook: sets this item off when CanBeTriggered says it can be.</summary>
		public bool Trigger( Mobile from, Item itemfrom, TriggerType type )
		{
			return CanBeTriggered && OnTrigger( from, itemfrom, type );
		}

		public virtual bool OnTrigger( Mobile from, Item itemfrom, TriggerType type ) { return false; }

		/// <summary>Marks the item as changed since the last save (the shard's change tracking).</summary>
		public void Modify() { World.Modified.Add( this ); }

		public Point3D GetWorldLocation()
		{
			object root = RootParent;
			if ( root is Item )
				return ( (Item)root ).Location;
			if ( root is Mobile )
				return ( (Mobile)root ).Location;
			return m_Location;
		}

		public bool IsChildOf( object o ) { return IsChildOf( o, false ); }

		public bool IsChildOf( object o, bool allowNull )
		{
			object p = Parent;
			if ( ( p == null || o == null ) && !allowNull )
				return false;
			if ( p == o )
				return true;
			while ( p is Item )
			{
				Item item = (Item)p;
				if ( item.Parent == null )
					return allowNull && o == null;
				p = item.Parent;
				if ( p == o )
					return true;
			}
			return false;
		}

		public bool InRange( Point2D p, int range ) { Point3D w = GetWorldLocation(); return Math.Abs( w.X - p.X ) <= range && Math.Abs( w.Y - p.Y ) <= range; }
		public bool InRange( Point3D p, int range ) { Point3D w = GetWorldLocation(); return Math.Abs( w.X - p.X ) <= range && Math.Abs( w.Y - p.Y ) <= range; }
		public bool InRange( IPoint3D p, int range ) { return InRange( new Point3D( p.X, p.Y, p.Z ), range ); }

		public double GetDistanceToSqrt( IPoint3D p )
		{
			Point3D w = GetWorldLocation();
			int x = w.X - p.X, y = w.Y - p.Y;
			return Math.Sqrt( x * x + y * y );
		}

		public IPooledEnumerable<Mobile> GetMobilesInRange( int range ) { return ( Map ?? Map.Internal ).GetMobilesInRange( GetWorldLocation(), range ); }
		public IPooledEnumerable<Item> GetItemsInRange( int range ) { return ( Map ?? Map.Internal ).GetItemsInRange( GetWorldLocation(), range ); }
		public IPooledEnumerable<IEntity> GetObjectsInRange( int range ) { return ( Map ?? Map.Internal ).GetObjectsInRange( GetWorldLocation(), range ); }

		/// <summary>
		/// These messages reach mobiles as plain text through Mobile.Send, where the server sends
		/// message packets. The type, hue and ascii arguments are ignored. Overhead reaches every
		/// player within 18 tiles on the same map.
		/// </summary>
		public void PublicOverheadMessage( MessageType type, int hue, bool ascii, string text ) { Overhead( text ); }
		public void PublicOverheadMessage( MessageType type, int hue, int number ) { Overhead( "#" + number ); }
		public void PublicOverheadMessage( MessageType type, int hue, int number, string args ) { Overhead( "#" + number + " " + args ); }
		public void PrivateOverheadMessage( MessageType type, int hue, bool ascii, string text, NetState state ) { if ( state != null && state.Mobile != null ) state.Mobile.Send( this + ": " + text ); }
		public void PrivateOverheadMessage( MessageType type, int hue, int number, NetState state ) { if ( state != null && state.Mobile != null ) state.Mobile.Send( this + ": #" + number ); }
		public void LabelTo( Mobile to, string text ) { to.Send( this + ": " + text ); }
		public void LabelTo( Mobile to, int number ) { to.Send( this + ": #" + number ); }
		public void LabelTo( Mobile to, int number, string args ) { to.Send( this + ": #" + number + " " + args ); }

		private void Overhead( string text )
		{
			Point3D p = GetWorldLocation();
			foreach ( NetState ns in NetState.Instances.ToArray() )
				if ( ns.Mobile != null && ns.Mobile.Map == Map && Math.Abs( ns.Mobile.X - p.X ) <= 18 && Math.Abs( ns.Mobile.Y - p.Y ) <= 18 )
					ns.Mobile.Send( this + ": " + text );
		}

		public void Consume() { Consume( 1 ); }

		public virtual void Consume( int amount )
		{
			Amount -= amount;
			if ( Amount <= 0 )
				Delete();
		}

		public void MoveToWorld( Point3D location, Map map )
		{
			Detach();
			Map = map;
			Location = location;
		}

		public void MoveToWorld( Point3D location ) { MoveToWorld( location, Map ); }

		public virtual void AddItem( Item item )
		{
			item.Detach();
			item.Parent = this;
			item.Map = Map;
			Items.Add( item );
			item.OnAdded( this );
		}

		public void RemoveItem( Item item )
		{
			if ( item != null && item.Parent == this )
				item.Detach();
		}

		public void Detach()
		{
			object parent = Parent;
			if ( parent is Item )
				( (Item)parent ).Items.Remove( this );
			else if ( parent is Mobile )
				( (Mobile)parent ).RemoveItem( this );
			Parent = null;
			if ( parent != null )
				OnRemoved( parent );
		}

		public virtual void Delete()
		{
			if ( Deleted )
				return;
			OnDelete();
			Deleted = true;
			foreach ( Item child in Items.ToArray() )
				child.Delete();
			Detach();
			World.RemoveItem( this );
			OnAfterDelete();
		}

		public virtual void Serialize( GenericWriter writer )
		{
			writer.Write( 0 ); // version
			writer.Write( ItemID );
			writer.Write( Hue );
			writer.Write( Name );
			writer.Write( Amount );
			writer.Write( Movable );
			writer.Write( m_Location );
			writer.Write( Map );
			writer.Write( Parent as Item );
			writer.Write( Parent as Mobile );
			writer.Write( Weight );
			writer.Write( Stackable );
			writer.Write( (int)LootType );
			writer.Write( (int)Light );
			writer.Write( Visible );
			writer.Write( (int)Layer );
			writer.Write( Engraving );
			writer.Write( IsLockedDown );
		}

		public virtual void Deserialize( GenericReader reader )
		{
			reader.ReadInt();
			ItemID = reader.ReadInt();
			Hue = reader.ReadInt();
			Name = reader.ReadString();
			Amount = reader.ReadInt();
			Movable = reader.ReadBool();
			m_Location = reader.ReadPoint3D();
			Map = reader.ReadMap();
			Item container = reader.ReadItem();
			Mobile wearer = reader.ReadMobile();
			if ( container != null )
				container.AddItem( this );
			else if ( wearer != null )
				wearer.AddItem( this );
			Weight = reader.ReadDouble();
			Stackable = reader.ReadBool();
			LootType = (LootType)reader.ReadInt();
			Light = (LightType)reader.ReadInt();
			Visible = reader.ReadBool();
			Layer = (Layer)reader.ReadInt();
			Engraving = reader.ReadString();
			m_LockedDown = reader.ReadBool();
		}

		/// <summary>
		/// The server's Item names itself here by serial and type name, while this stub prefers
		/// Name, then DefaultName, before falling back to the type name.
		/// </summary>
		public override string ToString() { return String.Format( "{0} \"{1}\"", m_Serial, Name ?? DefaultName ?? GetType().Name ); }
	}
}

namespace Server.Items
{
	public class Container : Item
	{
		public int MaxItems { get; set; }
		public virtual int MaxWeight { get { return 400; } }
		public virtual int DefaultGumpID { get { return 0x3C; } }

		public Container( int itemID ) : base( itemID ) { MaxItems = 125; }
		public Container( Serial serial ) : base( serial ) { }

		/// <summary>Opening a container within 2 tiles (or carried) shows what it holds.</summary>
		public override void OnDoubleClick( Mobile from )
		{
			object root = RootParent ?? this;
			if ( root != from && ( !( root is IEntity ) || !from.InRange( ( (IEntity)root ).Location, 2 ) ) )
				from.SendMessage( "That is too far away." );
			else
				DisplayTo( from );
		}

		/// <summary>
		/// Lists the contents as text messages, where the server's container opens a container gump
		/// for the player.
		/// </summary>
		public virtual void DisplayTo( Mobile from )
		{
			from.SendMessage( "{0} holds {1} items:", this, Items.Count );
			foreach ( Item i in Items )
				from.SendMessage( "  {0}{1}", i, i.Amount > 1 ? " x" + i.Amount : "" );
		}

		/// <summary>Every item inside, at any depth.</summary>
		public int TotalItems
		{
			get
			{
				int count = 0;
				foreach ( Item i in Items )
					count += 1 + ( i is Container ? ( (Container)i ).TotalItems : 0 );
				return count;
			}
		}

		public int TotalWeight
		{
			get
			{
				double w = 0;
				foreach ( Item i in Items )
					w += i.Weight * i.Amount + ( i is Container ? ( (Container)i ).TotalWeight : 0 );
				return (int)Math.Ceiling( w );
			}
		}

		public void DropItem( Item item ) { AddItem( item ); }

		public virtual bool CheckHold( Mobile m, Item item, bool message, bool checkItems, int plusItems, int plusWeight )
		{
			bool fits = !checkItems || TotalItems + plusItems + 1 <= MaxItems;
			if ( fits && MaxWeight > 0 )
				fits = TotalWeight + plusWeight + item.Weight * item.Amount <= MaxWeight;
			if ( !fits && message && m != null )
				m.SendMessage( "That container cannot hold more items." );
			return fits;
		}

		/// <summary>
		/// Unlike the server's TryDropItem, this never merges a stackable item into a matching
		/// stack inside. After the hold check it always adds the item as a separate entry.
		/// </summary>
		public virtual bool TryDropItem( Mobile from, Item dropped, bool sendFullMessage )
		{
			if ( !CheckHold( from, dropped, sendFullMessage, true, 0, 0 ) )
				return false;
			DropItem( dropped );
			return true;
		}

		private void Collect( Type type, bool recurse, List<Item> into )
		{
			foreach ( Item i in Items )
			{
				if ( recurse && i is Container )
					( (Container)i ).Collect( type, true, into );
				if ( type.IsInstanceOfType( i ) )
					into.Add( i );
			}
		}

		public Item FindItemByType( Type type ) { return FindItemByType( type, true ); }

		public Item FindItemByType( Type type, bool recurse )
		{
			List<Item> found = new List<Item>();
			Collect( type, recurse, found );
			return found.Count > 0 ? found[0] : null;
		}

		public Item[] FindItemsByType( Type type ) { return FindItemsByType( type, true ); }

		public Item[] FindItemsByType( Type type, bool recurse )
		{
			List<Item> found = new List<Item>();
			Collect( type, recurse, found );
			return found.ToArray();
		}

		public int GetAmount( Type type ) { return GetAmount( type, true ); }

		public int GetAmount( Type type, bool recurse )
		{
			int amount = 0;
			foreach ( Item i in FindItemsByType( type, recurse ) )
				amount += i.Amount;
			return amount;
		}

		/// <summary>Removes the amount from the stacks of the type (contents before their container); nothing when too few.</summary>
		public bool ConsumeTotal( Type type, int amount ) { return ConsumeTotal( type, amount, true ); }

		public bool ConsumeTotal( Type type, int amount, bool recurse )
		{
			if ( GetAmount( type, recurse ) < amount )
				return false;
			foreach ( Item i in FindItemsByType( type, recurse ) )
			{
				if ( amount <= 0 )
					break;
				if ( i.Deleted )
					continue;
				int take = Math.Min( i.Amount, amount );
				amount -= take;
				i.Consume( take );
			}
			return true;
		}

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( MaxItems ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); MaxItems = reader.ReadInt(); }
	}

	public class BaseContainer : Container
	{
		public BaseContainer( int itemID ) : base( itemID ) { }
		public BaseContainer( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Backpack : BaseContainer
	{
		/// <summary>A worn backpack carries what its wearer's strength allows, so the container sets no weight limit.</summary>
		public override int MaxWeight { get { return Parent is Mobile ? 0 : base.MaxWeight; } }

		[Constructable]
		public Backpack() : base( 0xE75 ) { Layer = Layer.Backpack; Movable = false; Weight = 3.0; }
		public Backpack( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Bag : BaseContainer
	{
		[Constructable]
		public Bag() : base( 0xE76 ) { Weight = 2.0; }
		public Bag( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BankBox : Container
	{
		public Mobile Owner { get; private set; }
		public override int MaxWeight { get { return 0; } }

		public BankBox( Mobile owner ) : base( 0xE7C ) { Owner = owner; Layer = Layer.Bank; Movable = false; }
		public BankBox( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( Owner ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Owner = reader.ReadMobile(); }
	}

	public class LockableContainer : BaseContainer
	{
		public bool Locked { get; set; }

		public LockableContainer( int itemID ) : base( itemID ) { }
		public LockableContainer( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( Locked ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Locked = reader.ReadBool(); }
	}
}
