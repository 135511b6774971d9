/*
 * Builds a dyed bag that fills itself, on creation, with a random mix of berry gumdrops and
 * wrapped candies, saving only a version after the bag data.
 */
using System;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Items
{
	public class CandyBagG : Bag
	{
		[Constructable]
		public CandyBagG()
			: this( null )
		{
		}

		[Constructable]
		public CandyBagG( Mobile from ) : base()
		{

			Weight = 1.0;
			Name = "a bag of candy";
			Hue = Utility.RandomDyedHue();
 
			// The limit is re-rolled on each pass, so passes 1 to 3 always run and the bag holds 3
			// to 7 candies.
			for (int i = 0; i < Utility.RandomMinMax( 3, 7 ); i++ )
			{

				// A draw of 0.5 or less adds a gumdrop, and anything higher adds wrapped candy, so
				// the odds are about even.
				if (0.500 >= Utility.RandomDouble())
				{
					this.AddItem( new BerryGumdrop() );
				}
				else
				{
					this.AddItem( new WrappedCandy() );
				}
			}
		}

		public CandyBagG( Serial serial ) : base( serial )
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
