/*
 * A flippable, five-stone decoration with a fixed localized label and no behavior of its own; it
 * saves only a version number after its base data.
 */
using Server.Network;
using Server.Mobiles;

namespace Server.Items
{
	[FlipableAttribute( 0x42BD, 0x4687 )]
	public class GrimWarning : Item
	{
		public override int LabelNumber{ get{ return 1095957; } } // Grim Warning

		[Constructable]
		public GrimWarning() : base( 0x42BD )
		{
			Weight = 5;
		}

		public GrimWarning( Serial serial ) : base( serial )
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
