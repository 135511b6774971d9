/*
 * Defines a cursed decorative item with graphic 8442 and weight 2. Each new one takes one hue
 * picked at random from a list of twelve.
 */
using Server;

namespace Server.Items
{
	public class CorruptedTree : Item
        {
                [Constructable]
                public CorruptedTree() : base( (8442) )
                {
			Hue = Utility.RandomList( 0, 2419, 2406, 2413, 2418, 2213, 2425, 2207, 2219, 1161, 1151, 1175 );

                        Weight = 2.0;
			Name = "Eternally Corrupt Tree";
			LootType = LootType.Cursed;
		}

		public CorruptedTree( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Writes version 0 after the base data. Deserialize must read this same int back, in
			// the same order, to keep the save stream aligned.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
        }
}
