/*
 * A heavy decorative post item, weighing 6.0 and using graphic 0x3AA, that saves only a version
 * number after the base item data.
 */
using Server;

namespace Server.Items
{
	public class PierPost : Item
	{
		[Constructable]
			public PierPost() : base( 0x3AA )
		{
			Name = "A post";
			Weight = 6.0;
		}

		public PierPost( Serial serial ) : base( serial )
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
