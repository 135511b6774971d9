// Stand-in for the host game server's save streams (GenericWriter/GenericReader) over a binary
// file. Entities are written by serial and found again after every entity of the save exists.
using System;
using System.IO;

namespace Server
{
	public class GenericWriter
	{
		private BinaryWriter m_Out;
		public GenericWriter( Stream stream ) { m_Out = new BinaryWriter( stream ); }

		public void Write( int value ) { m_Out.Write( value ); }
		public void Write( bool value ) { m_Out.Write( value ); }
		public void Write( string value ) { m_Out.Write( value != null ); if ( value != null ) m_Out.Write( value ); }
		public void Write( Point3D value ) { m_Out.Write( value.X ); m_Out.Write( value.Y ); m_Out.Write( value.Z ); }
		public void Write( Map value ) { Write( value == null ? null : value.Name ); }
		public void Write( Item value ) { m_Out.Write( value == null || value.Deleted ? -1 : value.Serial.Value ); }
		public void Write( Mobile value ) { m_Out.Write( value == null || value.Deleted ? -1 : value.Serial.Value ); }
		public void Flush() { m_Out.Flush(); }
	}

	public class GenericReader
	{
		private BinaryReader m_In;
		public GenericReader( Stream stream ) { m_In = new BinaryReader( stream ); }

		public int ReadInt() { return m_In.ReadInt32(); }
		public bool ReadBool() { return m_In.ReadBoolean(); }
		public string ReadString() { return m_In.ReadBoolean() ? m_In.ReadString() : null; }
		public Point3D ReadPoint3D() { return new Point3D( m_In.ReadInt32(), m_In.ReadInt32(), m_In.ReadInt32() ); }
		public Map ReadMap() { string name = ReadString(); return name == null ? null : Map.Parse( name ); }
		public Item ReadItem() { return World.FindItem( new Serial( m_In.ReadInt32() ) ); }
		public Mobile ReadMobile() { return World.FindMobile( new Serial( m_In.ReadInt32() ) ); }
	}
}
