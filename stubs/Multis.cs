// Stand-in for the host game server's houses: a house with its sign and owner, the custom house
// (HouseFoundation) and its copy, and decay down to collapse. A house covers the 15x15 tiles
// around its spot.
using System;
using Server.Items;

namespace Server.Multis
{
	/// <summary>
	/// Models player houses as immovable items covering the 15x15 square around their spot
	/// regardless of Z, each with a sign kept four tiles south of it and deleted with it; a house
	/// at a spot is found by scanning every world item, and ForceIdoc marks a house IDOC, then
	/// collapses and deletes it five minutes later.
	/// </summary>
	public enum DecayLevel { LikeNew, IDOC, Collapsed }

	public class BaseHouse : Item
	{
		public const int Extent = 7;

		public HouseSign Sign { get; private set; }
		public DecayLevel DecayLevel { get; set; }
		public Mobile Owner { get; set; }

		public bool IsOwner( Mobile m ) { return m != null && m == Owner; }

		public bool Contains( Point3D p ) { return Math.Abs( p.X - X ) <= Extent && Math.Abs( p.Y - Y ) <= Extent; }

		/// <summary>The house that covers the spot, or null.</summary>
		public static BaseHouse FindHouseAt( Point3D p, Map map )
		{
			foreach ( Item item in World.Items.Values )
				if ( item is BaseHouse && item.Parent == null && item.Map == map && ( (BaseHouse)item ).Contains( p ) )
					return (BaseHouse)item;
			return null;
		}

		public static BaseHouse FindHouseAt( Item item )
		{
			if ( item == null || item.Deleted )
				return null;
			object root = item;
			while ( root is Item && ( (Item)root ).Parent != null )
				root = ( (Item)root ).Parent;
			return root is Item ? FindHouseAt( ( (Item)root ).Location, item.Map ) : FindHouseAt( ( (Mobile)root ).Location, ( (Mobile)root ).Map );
		}

		[Constructable]
		public BaseHouse() : this( 0x64 ) { }

		public BaseHouse( int multiID ) : base( multiID )
		{
			Movable = false;
			Sign = new HouseSign( this );
		}

		public BaseHouse( Serial serial ) : base( serial ) { }

		/// <summary>In danger of collapsing: the house falls after a while.</summary>
		public void ForceIdoc()
		{
			DecayLevel = DecayLevel.IDOC;
			Timer.DelayCall( TimeSpan.FromMinutes( 5.0 ), delegate { DecayLevel = DecayLevel.Collapsed; Delete(); } );
		}

		public override void OnLocationChange( Point3D old )
		{
			if ( Sign != null )
				Sign.MoveToWorld( new Point3D( X, Y + 4, Z ), Map );
		}

		public override void Delete()
		{
			if ( Sign != null )
				Sign.Delete();
			base.Delete();
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 1 );
			writer.Write( Owner );
			writer.Write( Sign );
			writer.Write( (int)DecayLevel );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			if ( version >= 1 )
				Owner = reader.ReadMobile();
			Sign = reader.ReadItem() as HouseSign;
			DecayLevel = (DecayLevel)reader.ReadInt();
		}
	}

	public class HouseFoundation : BaseHouse
	{
		[Constructable]
		public HouseFoundation() : base( 0x13EC ) { }

		/// <summary>A copy of the source's design, not yet placed.</summary>
		public HouseFoundation( HouseFoundation source ) : base( source.ItemID ) { Hue = source.Hue; Name = source.Name; }

		public HouseFoundation( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HouseSign : Item
	{
		public BaseHouse m_Owner;
		public bool RestrictDecay { get; set; }
		public BaseHouse Owner { get { return m_Owner; } }

		[Constructable]
		public HouseSign() : this( null ) { }

		public HouseSign( BaseHouse owner ) : base( 0xBD2 ) { m_Owner = owner; Movable = false; }

		public HouseSign( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 );
			writer.Write( m_Owner );
			writer.Write( RestrictDecay );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			m_Owner = reader.ReadItem() as BaseHouse;
			RestrictDecay = reader.ReadBool();
		}
	}
}
