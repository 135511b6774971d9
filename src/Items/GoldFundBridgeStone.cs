/*
 * Holds the running gold total and target for a bridge donation and opens BridgeGoldFundGump for
 * players within three tiles; the gump adds donations straight to the public count field.
 */
using Server;
using Server.Gumps;
using Server.Mobiles;
using Server.Items;

namespace Server.Items
{
	public class GoldFundBridgeStone : Item
	{
		private Mobile m_User;
		/// <summary>
		/// New stones start with a target of 1,000,000; a loaded stone takes its saved value
		/// instead.
		/// </summary>
		public int plainGoldFundCnt, plainGoldFundMax = 1000000;

		[Constructable]
		public GoldFundBridgeStone() : base( 3797 )
		{
			Name = "Donate Gold";
			Movable = false;
		}

		public override void OnDoubleClick(Mobile from)
		{
			if(!from.InRange(this, 3) )
				from.SendLocalizedMessage(500446);//That is too far away.
			else
			{
				// Closing first keeps one gump open per player, and the new gump shows the current
				// totals.
				from.CloseGump( typeof( BridgeGoldFundGump ) );
				from.SendGump( new BridgeGoldFundGump( this, from ) );
			}
		}

		public GoldFundBridgeStone( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 ); // version
			// The write order of version, count and target must match the reads in Deserialize.
			writer.Write((int)plainGoldFundCnt);
			writer.Write((int)plainGoldFundMax);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			plainGoldFundCnt = reader.ReadInt();
			plainGoldFundMax = reader.ReadInt();
		}
	}
}
