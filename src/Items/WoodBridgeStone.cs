/*
 * Stores the plain and oak board totals and targets for a bridge and opens BridgeWoodGump for
 * players within three tiles; the gump raises these public counters directly.
 */
using Server;
using Server.Gumps;
using Server.Mobiles;
using Server.Items;

namespace Server.Items
{
	public class WoodBridgeStone : Item
	{
		private Mobile m_User;
		/// <summary>
		/// New stones need 5,000 plain and 2,500 oak boards; a loaded stone uses its saved targets
		/// instead.
		/// </summary>
		public int plainWoodCnt, oakWoodCnt, plainWoodMax = 5000, oakWoodMax = 2500;

		[Constructable]
		public WoodBridgeStone() : base( 3797 )
		{
			Name = "Donate Wood";
			Movable = false;
		}

		public override void OnDoubleClick(Mobile from)
		{
			if(!from.InRange(this, 3) )
				from.SendLocalizedMessage(500446);//That is too far away.
			else
			{
				from.CloseGump( typeof( BridgeWoodGump ) );
				from.SendGump( new BridgeWoodGump( this, from ) );
			}
		}

		public WoodBridgeStone( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 ); // version
			// Each material's count is written before its target, matching the reads in
			// Deserialize.
			writer.Write((int)plainWoodCnt);
			writer.Write((int)plainWoodMax);
			writer.Write((int)oakWoodCnt);
			writer.Write((int)oakWoodMax);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			plainWoodCnt = reader.ReadInt();
			plainWoodMax = reader.ReadInt();
			oakWoodCnt = reader.ReadInt();
			oakWoodMax = reader.ReadInt();
		}
	}
}
