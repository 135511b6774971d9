/*
 * Plain blessed item whose name, graphic, hue and weight of 1 are fixed at construction, and
 * nothing else here reads or changes them. GetProperties appends a fixed timeline note, and
 * serialization writes just a version number after the base data.
 */
using Server;
using Server.Engines.Quests;

namespace Server.Items
{
    public class CrowFeather : Item
    {
		[Constructable]
        public CrowFeather() : base(0x1E86)
		{
			Name = "Crow Feather";
			Hue = 1175;
			Weight = 1.0;
			LootType = LootType.Blessed;
		}
		
		public CrowFeather(Serial serial) : base(serial)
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
