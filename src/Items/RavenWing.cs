/*
 * Named item with its graphic, hue, weight 1 and Blessed loot type fixed in the constructor; it
 * shares its hue value, 1175, with CrowFeather. The property list gains a fixed timeline note, and
 * serialization adds only version 0.
 */
using Server;
using Server.Engines.Quests;

namespace Server.Items
{
    public class RavenWing : Item
    {
		[Constructable]
        public RavenWing() : base(0xF78)
		{
			Name = "Raven Wing";
			Hue = 1175;
			Weight = 1.0;
			LootType = LootType.Blessed;
		}
		
		public RavenWing(Serial serial) : base(serial)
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
