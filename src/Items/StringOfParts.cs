/*
 * A plain named item at graphic 0xFD2 weighing 1.5; its serialization writes and reads just a
 * version integer, and the two must stay paired.
 */
using System;
using Server;

namespace Server.Items
{
	public class StringOfParts : Item
	{
		[Constructable]
		public StringOfParts() : base( 0xFD2 )
		{
			Name = "A String of Parts of Paroxysmus' Victims"; 
			Weight = 1.5;
		}

		public StringOfParts( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
		}	

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
