/*
 * Keeps the plain and shadow iron granite totals and targets for a bridge and opens
 * BridgeGraniteGump for players within three tiles; donations made in the gump are added directly
 * to these public counters.
 */
using Server;
using Server.Gumps;
using Server.Mobiles;
using Server.Items;

namespace Server.Items
{
	public class GraniteBridgeStone : Item
	{
		private Mobile m_User;
		/// <summary>
		/// New stones need 500 plain and 200 shadow iron granite; after a load, the saved targets
		/// replace these.
		/// </summary>
		public int plainGraniteCnt, shadowIronGraniteCnt, plainGraniteMax = 500, shadowIronGraniteMax = 200;

		[Constructable]
		public GraniteBridgeStone() : base( 3797 )
		{
			Name = "Donate Granite";
			Movable = false;
		}

		public override void OnDoubleClick(Mobile from)
		{
			if(!from.InRange(this, 3) )
				from.SendLocalizedMessage(500446);//That is too far away.
			else
			{
				from.CloseGump( typeof( BridgeGraniteGump ) );
				from.SendGump( new BridgeGraniteGump( this, from ) );
			}
		}

		public GraniteBridgeStone( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 ); // version
			// Each material is saved as its count then its target, unlike the declaration order,
			// and Deserialize must read the same sequence.
			writer.Write((int)plainGraniteCnt);
			writer.Write((int)plainGraniteMax);
			writer.Write((int)shadowIronGraniteCnt);
			writer.Write((int)shadowIronGraniteMax);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			plainGraniteCnt = reader.ReadInt();
			plainGraniteMax = reader.ReadInt();
			shadowIronGraniteCnt = reader.ReadInt();
			shadowIronGraniteMax = reader.ReadInt();
		}
	}
}
