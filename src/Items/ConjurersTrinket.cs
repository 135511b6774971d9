/*
 * Defines a talisman item that gets a fixed hue, a silver slayer and four fixed attribute bonuses
 * when it is created. Beyond a saved version number it keeps no state of its own.
 */
using Server;

namespace Server.Items
{
	public class ConjurersTrinket : BaseTalisman
	{
		public override int LabelNumber{ get{ return 1094800; } }

		[Constructable]
		public ConjurersTrinket() : base( 0x2F58 )
		{
			Hue = 1461;
			Slayer = SlayerName.Silver;
			Attributes.BonusStr = 1;
			Attributes.RegenHits = 2;
			Attributes.AttackChance = 10;
			Attributes.WeaponDamage = 20;
		}

		public ConjurersTrinket( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Writes version 2. Deserialize reads it back but never branches on it, so no further
			// fields follow.
			writer.Write( (int) 2 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
