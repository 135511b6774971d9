/*
 * Declares a plain decorative web that can be flipped between two graphics and takes its display
 * name from a fixed label number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Items
{
	[FlipableAttribute( 0x10D6, 0x10D7 )]
		public class SmallWeb : Item
	{
		/// <summary>
		/// The name comes from this label number, not from a Name string.
		/// </summary>
		public override int LabelNumber{ get{ return 1024306; } }

		[Constructable]
		public SmallWeb() : base( 0x10D6 )
		{
			Weight = 1.0;
		}

		public SmallWeb ( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int)0 ); //Version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int m_Version = reader.ReadInt();
		}
	}
}
