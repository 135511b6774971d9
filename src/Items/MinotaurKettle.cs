/*
 * A blessed decorative kettle, weight 30 and hue 2207, sharing label 1074826 with the urn and
 * vase. It saves only a version number after the base item data.
 */
namespace Server.Items
{
	public class MinotaurKettle : Item
	{
		public override int LabelNumber{ get{ return 1074826; } }

		[Constructable]
		public MinotaurKettle() : base( 0x9ED )
		{
			LootType = LootType.Blessed;		
			Hue = 2207;
			Weight = 30;
		}



		public MinotaurKettle( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Deserialize reads this int back right after the base data, so both methods must keep
			// the same order.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
