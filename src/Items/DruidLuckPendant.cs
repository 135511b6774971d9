/*
 * Turns a gold necklace into a pendant with its own name and hue that grants 250 luck, storing
 * nothing extra.
 */
using Server;
using Server.Items;
using Server.Misc;

namespace Server.Items
{
	public class DruidLuckPendant : GoldNecklace
	{
		[Constructable]
		public DruidLuckPendant() : base()
		{
			Hue = 1324; 
			Name = "A Druid Luck Pendant";
			Attributes.Luck = 250;
		}

		public DruidLuckPendant( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// An encoded int must be read back with ReadEncodedInt, as Deserialize does, or the
			// stream falls out of step.
			writer.WriteEncodedInt( (int) 0 ); // version

		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadEncodedInt();

		}
	}
}
