/*
 * A Halloween steed-statue decoration item that picks one of five hues at random when created. Its
 * property list carries a decoration line, and it saves nothing beyond the base item data and a
 * version number.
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
	public class HalloweenSteedStatue: Item
	{
		[Constructable]
		public HalloweenSteedStatue(): base(0x3FFE)
		{
			this.Hue =Utility.RandomList( 1161, 1, 1175, 1359, 1157 );
			Name = "Statue of an Evil Steed";
			this.Weight = 1;
		}

		public HalloweenSteedStatue( Serial serial ) : base( serial )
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

			// Deserialize reads the version int back right after the base data, so the order here
			// must match.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
