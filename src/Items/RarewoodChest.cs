/*
 * A lockable furniture chest that can flip between two graphics and holds up to 700 weight.
 */
namespace Server.Items
{
	[Flipable(0x2DF1, 0x2DF2)]
	[Furniture]
	public class RarewoodChest : LockableContainer
	{
		public override int MaxWeight { get { return 700; } }

		[Constructable]
		public RarewoodChest() : base(0x2DF1)
		{
		}

		public RarewoodChest(Serial serial) : base(serial)
		{
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);
			writer.Write(1);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int vers = reader.ReadInt();

			// Version-0 saves whose weight is 1.0 get their weight reset to -1.
			if (vers == 0 && this.Weight == 1.0)
				this.Weight = -1;
		}
	}
}
