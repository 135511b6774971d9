/*
 * Makes an ale bottle with its own name, a hue picked from five values and one extra property
 * line; only a version is saved on top of the base bottle.
 */
using System;
using Server;
using Server.Items;
using Server.Network;

namespace Server.Items
{
	public class HalloweenBrew : BeverageBottle
	{
		[Constructable]
		public HalloweenBrew() : base( BeverageType.Ale)
		{
		Name = "Halloween Brew";
		// RandomList returns one of the listed hues with equal chance.
		Hue = Utility.RandomList( 1175, 1157, 1359, 1163, 1155);

		}

                public override void GetProperties( ObjectPropertyList list )
                {
                        base.GetProperties( list );

                        // The tab splits the string into the two arguments that the label fills
                        // in.
                        list.Add( 1060658, "Halloween \t2011" ); // ~1_val~: ~2_val~
                }

		public HalloweenBrew ( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int)0 ); //Version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			// This read must come after the base read to match the order used in Serialize.
			int m_Version = reader.ReadInt();
		}
	}
}
