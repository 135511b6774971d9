/*
 * Places a fixed, immovable stone that opens the donation gump on its start page when
 * double-clicked, first closing any copy already open.
 */
using Server;
using Server.Network;
using Server.Items;
using Server.Gumps;

namespace Server.DonationSystem
{
	public class DonationStone : Item
	{
		public override bool DisplayWeight{ get{ return false; } }

		[Constructable]
		public DonationStone() : base( 13040 )
		{
			Hue = 2213;
			Movable = false;
			Name = "Shardhaven Donation Stone";
		}

		public override void OnDoubleClick( Mobile from )
		{
			from.CloseGump( typeof( DonationGump ) );
			from.SendGump( new DonationGump(from, 0) );
		}

		public DonationStone( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Deserialize reads this version integer back, so the two methods must write and read
			// values in the same order.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
