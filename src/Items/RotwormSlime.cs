/*
 * Named item with its graphic, hue, weight 1 and Blessed loot type set at construction, and no
 * behaviour of its own. GetProperties appends a fixed timeline note, and Serialize writes version
 * 0 after the base data for Deserialize to read back.
 */
using Server;
using Server.Engines.Quests;

namespace Server.Items
{
    public class RotwormSlime : Item
    {
		[Constructable]
        public RotwormSlime() : base(0x1CF2)
		{
			Name = "Rotworm Slime";
			Hue = 2101;
			Weight = 1.0;
			LootType = LootType.Blessed;
		}
		
		public RotwormSlime(Serial serial) : base(serial)
        {
		}

		public override void GetProperties(ObjectPropertyList list)
        {
			base.GetProperties(list);
			list.Add(1060658, "Timeline \tTo be deleted after Halloween Event");
		}

		public override void Serialize(GenericWriter writer)
        {
			base.Serialize(writer);
			writer.Write((int)0);
		}

		public override void Deserialize(GenericReader reader)
        {
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
