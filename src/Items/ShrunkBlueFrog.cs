/*
 * Item that ShrinkingStaff gives for a captured blue frog, and its presence in a backpack is what
 * blocks catching another blue one. It shares its graphic with ShrunkOrangeFrog and differs only
 * in name and hue.
 */
using Server;
using Server.Engines.Quests;

namespace Server.Items
{
    public class ShrunkBlueFrog : Item
    {
		[Constructable]
        public ShrunkBlueFrog() : base(0x2130)
		{
			Name = "a captured blue frog";
			Hue = 1323;
		}
		
		public override void GetProperties(ObjectPropertyList list)
        {
			base.GetProperties(list);
			list.Add(1060658, "Timeline \tTo be deleted after Halloween Event");
		}
		
		public ShrunkBlueFrog(Serial serial) : base(serial)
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
