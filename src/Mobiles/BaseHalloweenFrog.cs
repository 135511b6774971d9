/*
 * Defines five Halloween frog variants that differ only in the Name and Hue set by their
 * parameterless constructors; everything else comes from BaseHalloweenFrog. Each class writes its
 * base data and then a version number of 0, and reads them back in the same order.
 */
using Server;

namespace Server.Mobiles
{
    /// <summary>
    /// Blue variant. The [Constructable] constructor builds a new frog, while the Serial
    /// constructor only restores a saved one before Deserialize runs.
    /// </summary>
    public class HalloweenBlueFrog : BaseHalloweenFrog
    {
        [Constructable]
        public HalloweenBlueFrog()
        {
            Name = "a blue frog";
            Hue = 1324;
        }

        public HalloweenBlueFrog(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// base.Serialize must come first so the base fields precede this version int, matching the
        /// read order in Deserialize.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // The version is read to keep the stream aligned; only version 0 is ever written, so
            // nothing branches on it.
            int version = reader.ReadInt();
        }
    }
    /// <summary>
    /// Same layout as the blue frog; only the name and hue differ.
    /// </summary>
    public class HalloweenBlackFrog : BaseHalloweenFrog
    {
        [Constructable]
        public HalloweenBlackFrog()
        {
            Name = "a black frog";
            Hue = 1175;
        }

        public HalloweenBlackFrog(Serial serial)
            : base(serial)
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
    /// <summary>
    /// Same layout again with its own name and hue.
    /// </summary>
    public class HalloweenRedFrog : BaseHalloweenFrog
    {
        [Constructable]
        public HalloweenRedFrog()
        {
            Name = "a red frog";
            Hue = 1157;
        }

        public HalloweenRedFrog(Serial serial)
            : base(serial)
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
    /// <summary>
    /// Same layout; note the name uses "an" rather than "a".
    /// </summary>
    public class HalloweenOrangeFrog : BaseHalloweenFrog
    {
        [Constructable]
        public HalloweenOrangeFrog()
        {
            Name = "an orange frog";
            Hue = 1161;
        }

        public HalloweenOrangeFrog(Serial serial)
            : base(serial)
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
    /// <summary>
    /// Same layout as the other four variants.
    /// </summary>
    public class HalloweenGreenFrog : BaseHalloweenFrog
    {
        [Constructable]
        public HalloweenGreenFrog()
        {
            Name = "a green frog";
            Hue = 1155;
        }

        public HalloweenGreenFrog(Serial serial)
            : base(serial)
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
