/*
 * Declares a blessed key item named for the Herpekitus house, with a fixed hue and weight and no
 * state of its own beyond a saved version.
 */
using Server;
using Server.Network;
using Server.Misc;

namespace Server.Items
{
		public class HerpekitusKey : Item
	{
		[Constructable]
		public HerpekitusKey() : base( 0x1010 )
		{
			Name = "A haunted house key (Herpekitus)";
			Hue = 1157;

			Weight = 1;

			// A blessed key is not lost when its owner dies.
			LootType = LootType.Blessed;

		}

		public HerpekitusKey( Serial serial ) : base( serial )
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
