/*
 * A five-stone decoration with a fixed localized label and no behavior of its own, saved as its
 * base data plus a version number.
 */
using Server.Network;
using Server.Mobiles;

namespace Server.Items
{
	public class SkullsOnAPike : Item
	{
		public override int LabelNumber{ get{ return 1095949; } } // Skulls On A Pike

		[Constructable]
		public SkullsOnAPike() : base( 0x42B5 )
		{
			Weight = 5;
		}

		public SkullsOnAPike( Serial serial ) : base( serial )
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
