/*
 * A decorative Halloween statue item. On creation it picks one hue at random from eleven listed
 * values and sets its name and a weight of 1. Its property list adds a decoration line, and saving
 * writes only a version number after the base item data.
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
	public class HalloweenDaemonStatue: Item
	{
		[Constructable]
		public HalloweenDaemonStatue(): base(0x2584)
		{
			this.Hue = Utility.RandomList( 1, 1161, 1175, 2406, 1359, 1109, 48,1157,33,41 ,1644);
			Name = "A Daemon Statue";
			this.Weight = 1;
		}

		public HalloweenDaemonStatue( Serial serial ) : base( serial )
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

			// The version int must come after the base data, because Deserialize reads it back at
			// that same point.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
