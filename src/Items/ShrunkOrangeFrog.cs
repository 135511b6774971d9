/*
 * Item that ShrinkingStaff gives when an orange Halloween frog is shrunk; while one is in the
 * player's backpack, the staff refuses another orange capture. Its graphic is shared with
 * ShrunkBlueFrog, so the name and hue tell them apart.
 */
using Server;
using Server.Engines.Quests;

namespace Server.Items
{
    public class ShrunkOrangeFrog : Item
    {
		[Constructable]
        public ShrunkOrangeFrog() : base(0x2130)
		{
			Name = "a captured orange frog";
			Hue = 1161;
		}
		
		public override void GetProperties(ObjectPropertyList list)
        {
			base.GetProperties(list);
			list.Add(1060658, "Timeline \tTo be deleted after Halloween Event");
		}
		
		public ShrunkOrangeFrog(Serial serial) : base(serial)
        {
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
