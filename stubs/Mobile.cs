// Stand-in for the host game server's Mobile and PlayerMobile: what a character is sent is printed
// on the console naming the character; state lives in fields and is saved with the world.
using System;
using System.Collections.Generic;
using Server.Accounting;
using Server.Gumps;
using Server.Items;
using Server.Network;
using Server.Targeting;

namespace Server
{
	public class Mobile : IEntity
	{
		public static bool InsuranceEnabled, GuildClickMessage = true, AsciiClickMessage = true;
		public static VisibleDamageType VisibleDamageType;

		private Serial m_Serial;
		private Target m_Target;
		public List<Item> Items = new List<Item>();

		public Serial Serial { get { return m_Serial; } }
		public string Name { get; set; }
		public AccessLevel AccessLevel { get; set; }
		public IAccount Account { get; set; }
		public NetState NetState { get; set; }
		public Point3D Location { get; set; }
		public Map Map { get; set; }
		public bool Deleted { get; private set; }
		public int X { get { return Location.X; } }
		public int Y { get { return Location.Y; } }
		public int Z { get { return Location.Z; } }

		public Container Backpack { get { return Items.Find( i => i is Backpack ) as Container; } }

		public Target Target
		{
			get { return m_Target; }
			set { m_Target = value; if ( value != null ) Send( "target request: pick a target ([target SERIAL | X Y Z | cancel)" ); }
		}

		public Mobile()
		{
			m_Serial = Serial.NewMobile;
			Map = Map.Internal;
			World.AddMobile( this );
		}

		public Mobile( Serial serial )
		{
			m_Serial = serial;
			World.AddMobile( this );
		}

		/// <summary>What the console prints for this character while it is logged in.</summary>
		public void Send( string text )
		{
			if ( NetState != null )
				Console.WriteLine( "[{0}] {1}", Name, text );
		}

		public void Send( Packet p ) { Send( p.ToString() ); }

		public void SendMessage( string text ) { Send( text ); }
		public void SendMessage( string format, params object[] args ) { Send( String.Format( format, args ) ); }
		public void SendMessage( int hue, string text ) { Send( text ); }
		public void SendMessage( int hue, string format, params object[] args ) { Send( String.Format( format, args ) ); }

		public bool SendGump( Gump g )
		{
			if ( NetState == null )
				return false;
			NetState.Gumps.Add( g );
			Send( g.ToString() );
			return true;
		}

		public bool CloseGump( Type type ) { return NetState != null && NetState.Gumps.RemoveAll( g => g.GetType() == type ) > 0; }

		/// <summary>The shard's hand-over of an item: into the backpack, else at the feet.</summary>
		public void GiveItem( Item item )
		{
			if ( Backpack != null )
				Backpack.DropItem( item );
			else
				item.MoveToWorld( Location, Map );
		}

		public void AddItem( Item item )
		{
			item.Detach();
			item.Parent = this;
			item.Map = Map;
			Items.Add( item );
		}

		public void MoveToWorld( Point3D location, Map map ) { Location = location; Map = map; }

		public virtual void Delete()
		{
			if ( Deleted )
				return;
			Deleted = true;
			if ( NetState != null )
				NetState.Dispose();
			foreach ( Item i in Items.ToArray() )
				i.Delete();
			World.RemoveMobile( this );
		}

		public virtual void Serialize( GenericWriter writer )
		{
			writer.Write( 0 ); // version
			writer.Write( Name );
			writer.Write( (int)AccessLevel );
			writer.Write( Account == null ? null : Account.Username );
			writer.Write( Location );
			writer.Write( Map );
		}

		public virtual void Deserialize( GenericReader reader )
		{
			reader.ReadInt();
			Name = reader.ReadString();
			AccessLevel = (AccessLevel)reader.ReadInt();
			string account = reader.ReadString();
			if ( account != null && Accounts.GetAccount( account ) is Account )
				( (Account)Accounts.GetAccount( account ) ).AddMobile( this );
			Location = reader.ReadPoint3D();
			Map = reader.ReadMap();
		}

		public override string ToString() { return String.Format( "{0} \"{1}\"", m_Serial, Name ); }
	}
}

namespace Server.Mobiles
{
	public class PlayerMobile : Mobile
	{
		/// <summary>The shard's settings: world chat on, and the artifact chance shown at a kill.</summary>
		public bool WorldChatEnabled = true;
		public bool showartychance;

		public PlayerMobile() { }
		public PlayerMobile( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 ); // version
			writer.Write( WorldChatEnabled );
			writer.Write( showartychance );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			WorldChatEnabled = reader.ReadBool();
			showartychance = reader.ReadBool();
		}
	}
}
