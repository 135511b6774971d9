/*
 * Immovable fixture that hands out ShrinkingStaff items. A living, non-blessed player within one
 * tile who double-clicks it gets a new staff unless one is already in their backpack. Players who
 * are out of range, dead or blessed get no message at all.
 */
using Server;
using Server.Targeting;
using Server.Mobiles;
using Server.Engines.Quests;

namespace Server.Items
{
    public class ShrinkingStaffGiver : Item
    {
		[Constructable]
        public ShrinkingStaffGiver() : base(0xDF0)
		{
			Name = "a shrinking staff";
			Hue = 2071;
			Movable = false;
		}
		
		public ShrinkingStaffGiver(Serial serial) : base(serial)
        {
		}

        public override void OnDoubleClick(Mobile from)
        {

            if (from.InRange(Location, 1) && from.Alive && !from.Blessed)
            {
                Container pack = from.Backpack;
                // Only the backpack is searched, so a staff kept anywhere else does not stop a
                // second one being handed out.
                Item alreadyTaken = from.Backpack.FindItemByType(typeof(ShrinkingStaff));

                if (alreadyTaken != null)
                {
                    from.SendMessage("You have already taken a shrinking staff and do not need another one");
                    return;
                }

                from.GiveItem((Item)new ShrinkingStaff());
            }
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
