/*
 * Makes a fixed talisman with luck, stamina and hit regeneration, cold resistance, a pixie
 * summoner and 22 charges.
 */
using Server;
using Server.Gumps;
using Server.Targeting;
using Server.Accounting;
using Server.Network;
using Server.Mobiles;
using Server.Engines.Harvest;

namespace Server.Items
{
	public class RebirthTalisman : BaseTalisman
	{
		public override bool ForceShowName{ get{ return true; } }

		[Constructable]
		public RebirthTalisman() : base(0x2F5A)
		{
			this.Hue = 0x48D;
			this.Name = "Rebirth";

			this.Attributes.Luck = 50;
			this.Attributes.RegenStam = 2;
			this.Attributes.RegenHits = 2;
			this.Summoner = new TalismanAttribute( typeof( TalismanPixie ), 1, 1029654 );
			this.Resistances.Cold = 10;

			this.MaxCharges = 22;
			// The talisman starts full at 22 of 22 charges, with a recharge time of 60 and none of
			// it pending.
			this.Charges = 22;
			this.MaxChargeTime = 60;
			this.ChargeTime = 0;
		}

public RebirthTalisman( Serial serial ) : base( serial )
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
