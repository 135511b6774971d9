/*
 * Defines a dyed, flippable gift box container. The parameterless constructor forwards a random
 * dyed hue to the hue constructor, which also picks the box's graphic at random.
 */
using System;
using Server;
using Server.Misc;
using Server.Network;

namespace Server.Items
{
	[Furniture]
	[FlipableAttribute( 9002, 9003 )]
	public class GiftBox : BaseContainer
	{
		[Constructable]
		public GiftBox() : this( Utility.RandomDyedHue() )
		{
		}

		[Constructable]
		public GiftBox( int hue ) : base( Utility.Random( 9002, 2 ) )
		{
            Weight = 2;
			Hue = hue;
		}

		public GiftBox( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int)0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
