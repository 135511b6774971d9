/*
 * Declares a blessed, named item with a set hue and weight that stores nothing but a version
 * number.
 */
using System;
using Server;
using Server.Items;

namespace Server.Items
{
    [FlipableAttribute( 6475, 6475)]
		public class SoundOfSpirits : Item
	{
		[Constructable]
		public SoundOfSpirits() : base( 6475 )
		{
			Name = "the sound of spirits";
			Hue = 2101;
			Weight = 1.0;
			// Blessed keeps it in its owner's pack on death.
			LootType = LootType.Blessed;
		}

		public SoundOfSpirits ( Serial serial ) : base( serial )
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
