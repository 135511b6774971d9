/*
 * Creates a container whose hue is picked from two values and whose graphic is picked from nine
 * neighbouring item IDs on each construction.
 */
using System;
using Server;
using Server.Items;

namespace Server.Items
{
		public class BoneContainer : BaseContainer
	{
		[Constructable]
		public BoneContainer() : base( 3786 )
		{
			Name = "a bone container";
			Weight = 10.0;
			Hue = Utility.RandomList( 1155, 1163);
			// Random(9) returns 0 to 8, so the ID ends up between 3786 and 3794, replacing the
			// 3786 given to the base.
			ItemID = (3786 + Utility.Random(9));
		}

		public BoneContainer ( Serial serial ) : base( serial )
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

			int m_Version = reader.ReadInt();
		}
	}
}
