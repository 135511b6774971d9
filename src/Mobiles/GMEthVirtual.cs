/*
 * An ethereal mount built from an item id and a mount id that deletes itself whenever it is loaded
 * back from a save.
 */
namespace Server.Mobiles
{
	public class GMEthVirtual : EtherealMount
	{
		public GMEthVirtual(int id, int mid) : base(id, mid)
		{
		}

		public GMEthVirtual(Serial serial)
			: base(serial)
		{
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);
		}
		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			Delete();
		}
	}
}
