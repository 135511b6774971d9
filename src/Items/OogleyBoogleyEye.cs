/*
 * Named item whose state is only what the constructor sets: graphic, hue, weight 1 and Blessed
 * loot type. GetProperties adds a fixed timeline note after the base entries. Serialize writes
 * version 0, which Deserialize reads back in order.
 */
using Server;
using Server.Engines.Quests;

namespace Server.Items
{
    public class OogleyBoogleyEye : Item
    {
		[Constructable]
        public OogleyBoogleyEye() : base(0x186A)
		{
			Name = "Oogley Boogley Eye";
			Hue = 2075;
			Weight = 1.0;
			LootType = LootType.Blessed;
		}
		
		public OogleyBoogleyEye(Serial serial) : base(serial)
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
