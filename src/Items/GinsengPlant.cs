/*
 * A fixed, weightless ginseng plant shown with one of two random graphics. Double-clicking it from
 * within one tile puts a stack of Ginseng in the backpack, plays a sound and deletes the plant.
 */
using Server.Network;

namespace Server.Items
{
	public class GinsengPlant : Item
	{
		private int amt;
		private int bonus;

		[Constructable]
		public GinsengPlant() : base(Utility.RandomList(6377, 6378))
		{
			Weight = 0.0;
			Movable = false;
		}

		public GinsengPlant(Serial serial) : base(serial)
		{
		}

		public override void OnDoubleClick(Mobile from)
		{
			Map map = from.Map;
			if (from.Alive && !from.InRange(this, 1))
			{
				from.LocalOverheadMessage(MessageType.Regular, 0x3B2, 1019045);
				return;
			}
			// The stack is 8 on Felucca and 6 elsewhere, plus 2 for a Human, so a Human harvesting
			// on Felucca gets 10.
			if (this.Map == Map.Felucca)
			{
				amt = 8;
			}
			else
			{
				amt = 6;
			}
			if (from.Race == Race.Human)
			{
				bonus = 2;
			}
			else
			{
				bonus = 0;
			}
			from.Say("* You harvest ginseng roots from the plant *");
			from.AddToBackpack(new Ginseng(amt + bonus));
			from.PlaySound(0x59);
			Delete();
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);
			writer.Write(0);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int vers = reader.ReadInt();
		}
	}
}
