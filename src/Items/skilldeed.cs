/*
 * A deed item worth a number of skill points. Setting SkillBonus also rewrites its name, and
 * saving stores a version number followed by the bonus.
 */
using System;
using Server;

namespace Server.Items
{
	public class skilldeed : Item
	{
		private int m_SkillBonus;

		// The skill points the deed is worth; the name shows them.
		public int SkillBonus
		{
			get{ return m_SkillBonus; }
			set{ m_SkillBonus = value; Name = String.Format( "a skill gain deed (+{0} points)", value ); }
		}

		[Constructable]
		public skilldeed() : base( 0x14F0 )
		{
			Hue = 0x103;
			SkillBonus = 20;
		}

		[Constructable]
		public skilldeed( int bonus ) : this()
		{
			SkillBonus = bonus;
		}

		public skilldeed( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
			writer.Write( m_SkillBonus );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			// Set through the property so the name is rebuilt: a saved 35 gives "a skill gain deed
			// (+35 points)".
			SkillBonus = reader.ReadInt();
		}
	}
}
