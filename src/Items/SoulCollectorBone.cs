/*
 * A stackable Halloween event bone item. The parameterless constructor forwards an amount of 1 to
 * the amount constructor, which sets the hue, name, weight and stacking. The property list carries
 * an event line.
 */
using Server;
using Server.Network;
using Server.Items;

namespace Server.Items
{
	public class SoulCollectorBone : Item
	{
		[Constructable]
		public SoulCollectorBone()
			: this( 1 )
		{
		}

		[Constructable]
		public SoulCollectorBone( int amount ) : base( 0xF7E )
		{
		    this.Hue = 1152;
			this.Name = "Bone of the Soul Collector";
			this.Weight = 1.0;
			this.Stackable = true;
			Amount = amount;
		}

		public SoulCollectorBone( Serial serial ) : base( serial )
		{
		}

        public override void GetProperties(ObjectPropertyList list)
        {
            base.GetProperties(list);
            list.Add(1060658, "Halloween Event Item \t{0}", "(Collect as many as you can!)");
        }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// The version int is written after the base data and read back at that same point in
			// Deserialize.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
