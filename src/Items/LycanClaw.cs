/*
 * Plain item named Lycan Claw, built like the other blessed items here. Its graphic, hue, a weight
 * of 1 and Blessed loot type are set at construction. The property list gets a timeline note, and
 * version 0 is written after the base data.
 */
using Server;
using Server.Engines.Quests;

namespace Server.Items
{
    public class LycanClaw : Item
    {
		[Constructable]
        public LycanClaw() : base(0xE02)
		{
			Name = "Lycan Claw";
			Hue = 1157;
			Weight = 1.0;
			LootType = LootType.Blessed;
		}
		
		public LycanClaw(Serial serial) : base(serial)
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
