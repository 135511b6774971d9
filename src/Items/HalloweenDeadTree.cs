/*
 * A Halloween dead-tree decoration item. Each new instance takes one of four item graphics and one
 * of two hues at random. It shows a decoration line in its properties and saves only a version
 * number after the base item data.
 */
using Server;
using Server.Gumps;
using Server.Network;
using Server.Prompts;
using Server.Items;
using Server.Multis;
using Server.Targets;
using Server.Mobiles;

namespace Server.Items
{
	public class HalloweenDeadTree: Item
	{
		[Constructable]
		public HalloweenDeadTree(): base(Utility.RandomList(3476, 3480, 3492, 3496))
		{
			this.Hue = Utility.RandomList(1175, 2406 );
			Name = "Dead Tree";
			this.Weight = 1;
		}

		public HalloweenDeadTree( Serial serial ) : base( serial )
		{
		}

        public override void GetProperties(ObjectPropertyList list)
        {
            base.GetProperties(list);
            list.Add(1060658, "Halloween Decoration Item \t{0}", "(Expires after Nov 2)");
        }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Deserialize reads this version int at the same point, after the base data, so any
			// later fields must go after it.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
