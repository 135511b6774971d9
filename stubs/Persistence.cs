// Stand-in for the host game server's save streams (GenericWriter/GenericReader) over a binary
// file. Entities are written by serial and found again after every entity of the save exists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Server
{
	public class GenericWriter
	{
		private BinaryWriter m_Out;
		public GenericWriter( Stream stream ) { m_Out = new BinaryWriter( stream ); }

		public void Write( int value ) { m_Out.Write( value ); }
		public void Write( uint value ) { m_Out.Write( value ); }
		public void Write( long value ) { m_Out.Write( value ); }
		public void Write( ulong value ) { m_Out.Write( value ); }
		public void Write( short value ) { m_Out.Write( value ); }
		public void Write( ushort value ) { m_Out.Write( value ); }
		public void Write( byte value ) { m_Out.Write( value ); }
		public void Write( sbyte value ) { m_Out.Write( value ); }
		public void Write( char value ) { m_Out.Write( value ); }
		public void Write( bool value ) { m_Out.Write( value ); }
		public void Write( double value ) { m_Out.Write( value ); }
		public void Write( float value ) { m_Out.Write( value ); }
		public void Write( decimal value ) { m_Out.Write( value ); }
		public void Write( string value ) { m_Out.Write( value != null ); if ( value != null ) m_Out.Write( value ); }
		public void Write( DateTime value ) { m_Out.Write( value.Ticks ); }
		public void Write( TimeSpan value ) { m_Out.Write( value.Ticks ); }
		public void Write( Point2D value ) { m_Out.Write( value.X ); m_Out.Write( value.Y ); }
		public void Write( Point3D value ) { m_Out.Write( value.X ); m_Out.Write( value.Y ); m_Out.Write( value.Z ); }
		public void Write( Rectangle2D value ) { Write( value.Start ); Write( value.End ); }
		public void Write( Rectangle3D value ) { Write( value.Start ); Write( value.End ); }
		/// <summary>
		/// A map or a race is written here as its name string, whereas the host writes each as a
		/// one-byte index, with 0xFF for null.
		/// </summary>
		public void Write( Map value ) { Write( value == null ? null : value.Name ); }
		public void Write( Race value ) { Write( value == null ? null : value.Name ); }
		public void Write( Type value ) { Write( value == null ? null : value.FullName ); }
		public void Write( Item value ) { m_Out.Write( value == null || value.Deleted ? -1 : value.Serial.Value ); }
		public void Write( Mobile value ) { m_Out.Write( value == null || value.Deleted ? -1 : value.Serial.Value ); }

		public void WriteEncodedInt( int value ) { m_Out.Write7BitEncodedInt( value ); }
		/// <summary>A time as its distance from now, so that it keeps its meaning after a restart.</summary>
		public void WriteDeltaTime( DateTime value ) { m_Out.Write( ( value - DateTime.UtcNow ).Ticks ); }

		public void Write( List<Item> list ) { WriteList( list, Write ); }
		public void Write( List<Mobile> list ) { WriteList( list, Write ); }
		public void WriteItemList( ArrayList list ) { WriteItemList( list, false ); }
		public void WriteItemList( ArrayList list, bool tidy )
		{
			List<Item> items = new List<Item>();
			foreach ( object o in list )
				if ( o is Item && !( (Item)o ).Deleted )
					items.Add( (Item)o );
			if ( tidy )
			{
				list.Clear();
				list.AddRange( items );
			}
			Write( items );
		}
		public void WriteMobileList( ArrayList list ) { WriteMobileList( list, false ); }
		public void WriteMobileList( ArrayList list, bool tidy )
		{
			List<Mobile> mobs = new List<Mobile>();
			foreach ( object o in list )
				if ( o is Mobile && !( (Mobile)o ).Deleted )
					mobs.Add( (Mobile)o );
			if ( tidy )
			{
				list.Clear();
				list.AddRange( mobs );
			}
			Write( mobs );
		}

		private void WriteList<T>( List<T> list, Action<T> write ) where T : IEntity
		{
			List<T> live = list == null ? new List<T>() : list.FindAll( e => e != null && !e.Deleted );
			m_Out.Write( live.Count );
			foreach ( T e in live )
				write( e );
		}

		public void Flush() { m_Out.Flush(); }
	}

	public class GenericReader
	{
		private BinaryReader m_In;
		public GenericReader( Stream stream ) { m_In = new BinaryReader( stream ); }

		public int ReadInt() { return m_In.ReadInt32(); }
		public uint ReadUInt() { return m_In.ReadUInt32(); }
		public long ReadLong() { return m_In.ReadInt64(); }
		public ulong ReadULong() { return m_In.ReadUInt64(); }
		public short ReadShort() { return m_In.ReadInt16(); }
		public ushort ReadUShort() { return m_In.ReadUInt16(); }
		public byte ReadByte() { return m_In.ReadByte(); }
		public sbyte ReadSByte() { return m_In.ReadSByte(); }
		public char ReadChar() { return m_In.ReadChar(); }
		public bool ReadBool() { return m_In.ReadBoolean(); }
		public double ReadDouble() { return m_In.ReadDouble(); }
		public float ReadFloat() { return m_In.ReadSingle(); }
		public decimal ReadDecimal() { return m_In.ReadDecimal(); }
		public string ReadString() { return m_In.ReadBoolean() ? m_In.ReadString() : null; }
		public DateTime ReadDateTime() { return new DateTime( m_In.ReadInt64() ); }
		public TimeSpan ReadTimeSpan() { return new TimeSpan( m_In.ReadInt64() ); }
		public Point2D ReadPoint2D() { return new Point2D( m_In.ReadInt32(), m_In.ReadInt32() ); }
		public Point3D ReadPoint3D() { return new Point3D( m_In.ReadInt32(), m_In.ReadInt32(), m_In.ReadInt32() ); }
		public Rectangle2D ReadRect2D() { return new Rectangle2D( ReadPoint2D(), ReadPoint2D() ); }
		public Rectangle3D ReadRect3D() { return new Rectangle3D( ReadPoint3D(), ReadPoint3D() ); }
		public Map ReadMap() { string name = ReadString(); return name == null ? null : Map.Parse( name ); }
		public Race ReadRace() { return Race.Parse( ReadString() ); }
		public Type ReadType() { string name = ReadString(); return name == null ? null : typeof( World ).Assembly.GetType( name ); }
		public Item ReadItem() { return World.FindItem( new Serial( m_In.ReadInt32() ) ); }
		public Mobile ReadMobile() { return World.FindMobile( new Serial( m_In.ReadInt32() ) ); }

		public int ReadEncodedInt() { return m_In.Read7BitEncodedInt(); }
		/// <summary>
		/// The host clamps a sum outside DateTime's range to DateTime.MaxValue or MinValue, but
		/// here the addition throws; for example, a stored DateTime.MaxValue that is read back
		/// later than it was written overflows.
		/// </summary>
		public DateTime ReadDeltaTime() { return DateTime.UtcNow + new TimeSpan( m_In.ReadInt64() ); }

		public List<Item> ReadStrongItemList() { return ReadList( ReadItem ); }
		public List<Mobile> ReadStrongMobileList() { return ReadList( ReadMobile ); }
		public ArrayList ReadItemList() { return new ArrayList( ReadStrongItemList() ); }
		public ArrayList ReadMobileList() { return new ArrayList( ReadStrongMobileList() ); }

		private List<T> ReadList<T>( Func<T> read ) where T : class
		{
			List<T> list = new List<T>();
			for ( int i = m_In.ReadInt32(); i > 0; --i )
			{
				T e = read();
				if ( e != null )
					list.Add( e );
			}
			return list;
		}
	}
}
