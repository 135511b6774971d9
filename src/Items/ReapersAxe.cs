/*
 * Item that carries a use counter, set to 100 by default or to a count given by the caller, and
 * saves it after a version number so it survives a save and load.
 */
using System;
using Server;

namespace Server.Items
{
	public class ReapersAxe : Item
	{
		private int m_UsesRemaining;

		public int UsesRemaining
		{
			get{ return m_UsesRemaining; }
			set{ m_UsesRemaining = value; }
		}

		[Constructable]
		public ReapersAxe() : base( 0xF49 )
		{
			Name = "Reaper's axe";
			Hue = 0x973;
			UsesRemaining = 100;
		}

		[Constructable]
		public ReapersAxe( int uses ) : this()
		{
			UsesRemaining = uses;
		}

		public ReapersAxe( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
			writer.Write( m_UsesRemaining );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			// The version is read only to step past it, and the counter must come next, in the
			// order Serialize wrote them.
			int version = reader.ReadInt();
			m_UsesRemaining = reader.ReadInt();
		}
	}
}
