/*
 * Peerless key preset for the Travesty boss. It passes the boss name and type, the boss and
 * teleport points and the Malas room rectangle to the master-key constructor of basepeerlesskey,
 * then sets its own graphic and hue. Serialization adds only a version number after the base data.
 */
using Server;

namespace Server.Items
{
    public class TravestyKey : basepeerlesskey
    {
        [Constructable]
        public TravestyKey()
            : base("Travesty", "Travesty", new Point3D(86, 1955, 0), new Point3D(104, 1955, 0), Map.Malas, new Rectangle2D(new Point2D(64, 1933), new Point2D(117, 1980)))
        {
            this.ItemID = 0x25B6;
            this.Hue = 88;//poison
        }

        public TravestyKey(Serial serial)
            : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
}
