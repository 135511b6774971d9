// Stand-in for the host game server's Item and containers: state in fields, items held by a
// container or worn by a mobile, Delete removes from the world, and Serialize/Deserialize.
using System;
using System.Collections.Generic;

namespace Server
{
	[AttributeUsage( AttributeTargets.Constructor )]
	public class ConstructableAttribute : Attribute { }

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
		public Map Map { get; set; }
		public object Parent { get; set; }
		public bool Deleted { get; private set; }
		public virtual bool DisplayWeight { get { return true; } }

		public Point3D Location
		{
			get { return m_Location; }
			set { Point3D old = m_Location; m_Location = value; OnLocationChange( old ); }
		}
		public int X { get { return m_Location.X; } }
		public int Y { get { return m_Location.Y; } }
		public int Z { get { return m_Location.Z; } }

		public Item( int itemID )
		{
			m_Serial = Serial.NewItem;
			ItemID = itemID;
			Amount = 1;
			Movable = true;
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

		/// <summary>Marks the item as changed since the last save (the shard's change tracking).</summary>
		public void Modify() { World.Modified.Add( this ); }

		public void MoveToWorld( Point3D location, Map map )
		{
			Detach();
			Map = map;
			Location = location;
		}

		public virtual void AddItem( Item item )
		{
			item.Detach();
			item.Parent = this;
			item.Map = Map;
			Items.Add( item );
		}

		public void Detach()
		{
			if ( Parent is Item )
				( (Item)Parent ).Items.Remove( this );
			else if ( Parent is Mobile )
				( (Mobile)Parent ).Items.Remove( this );
			Parent = null;
		}

		public virtual void Delete()
		{
			if ( Deleted )
				return;
			Deleted = true;
			foreach ( Item child in Items.ToArray() )
				child.Delete();
			Detach();
			World.RemoveItem( this );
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
		}

		public override string ToString() { return String.Format( "{0} \"{1}\"", m_Serial, Name ?? GetType().Name ); }
	}
}

namespace Server.Items
{
	public class Container : Item
	{
		public Container( int itemID ) : base( itemID ) { }
		public Container( Serial serial ) : base( serial ) { }

		public void DropItem( Item item ) { AddItem( item ); }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Backpack : Container
	{
		[Constructable]
		public Backpack() : base( 0xE75 ) { Movable = false; }
		public Backpack( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
