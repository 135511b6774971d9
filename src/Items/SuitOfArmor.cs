/*
 * A decorative suit-of-armor item that can flip between two graphics and gets one of eight hues at
 * random when it is created, along with a fixed name and a weight of 15. Its save data is only a
 * version number.
 */
using System;
using Server.Engines.Craft;
using Server.Mobiles;
using Server.Network;

namespace Server.Items
{
	[FlipableAttribute(0x3D81, 0x3D82)]
	public class SuitOfArmor : Item
	{
		[Constructable]
		public SuitOfArmor() : base(0x3D82)
		{
			// Utility.Random(8) returns 0 through 7, so each of the eight hues has a one in eight
			// chance.
			switch(Utility.Random(8))
			{
				case 0: Hue = 2419; break;
				case 1: Hue = 2406; break;
				case 2: Hue = 2413; break;
				case 3: Hue = 2418; break;
				case 4: Hue = 2213; break;
				case 5: Hue = 2425; break;
				case 6: Hue = 2207; break;
				case 7: Hue = 2219; break;
			}
			Name = "A Suit of Armor";
			Weight = 15.0;
		}

		public SuitOfArmor(Serial serial) : base(serial)
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize ( writer );
			writer.Write((int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize ( reader );
			int version = reader.ReadInt();
		}
	}
}
