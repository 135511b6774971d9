/*
 * Fills a dyed bag, at creation, with a random mix of licorice and milk chocolate truffles; only a
 * version is saved beyond the bag's own data.
 */
using System;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Items
{
	public class CandyBagF : Bag
	{
		[Constructable]
		public CandyBagF()
			: this( null )
		{
		}

		[Constructable]
		public CandyBagF( Mobile from ) : base()
		{

			Weight = 1.0;
			Name = "a bag of candy";
			Hue = Utility.RandomDyedHue();
 
			// The bound is drawn again on every pass, so the first three candies always go in and
			// the bag ends up with 3 to 7.
			for (int i = 0; i < Utility.RandomMinMax( 3, 7 ); i++ )
			{

				// RandomDouble is below 1, so each candy has about even odds of being either kind.
				if (0.500 >= Utility.RandomDouble())
				{
					this.AddItem( new BlackLicorice() );
				}
				else
				{
					this.AddItem( new MilkChocolateTruffle() );
				}
			}
		}

		public CandyBagF( Serial serial ) : base( serial )
		{
		}

			public override void Serialize(GenericWriter writer)
			{
				base.Serialize(writer);

				writer.Write((int) 0);

				//Version 0
			}	

			public override void Deserialize(GenericReader reader)
			{
				base.Deserialize(reader);

				int version = reader.ReadInt();

			}


	}
}
