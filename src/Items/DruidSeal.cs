/*
 * Declares a blessed seal item with a fixed name, hue and weight; only a version number is saved
 * beyond the base item.
 */
using Server;
using Server.Network;
using Server.Misc;

namespace Server.Items
{
		public class DruidSeal : Item
	{
		[Constructable]
		public DruidSeal() : base( 0x1BC6 )
		{
			Name = "A druid seal";
			Hue = 1324;

			Weight = 1;

			// Blessed loot type means the seal stays with its owner on death.
			LootType = LootType.Blessed;

		}

		public DruidSeal( Serial serial ) : base( serial )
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
