/*
 * Defines a flippable furniture statue that starts on graphic 13820, the first of its two flip
 * graphics, weighs 20, and saves only a version number beyond the base item data.
 */
using Server;
using Server.Network;
using Server.Misc;

namespace Server.Items
{
	[Furniture]
	[Flipable( 13820, 13821 )]
	public class CrystalRunnerStatue : Item
	{
		[Constructable]
		public CrystalRunnerStatue() : base( 13820 )
		{
            Weight = 20;
        }

		public CrystalRunnerStatue( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
