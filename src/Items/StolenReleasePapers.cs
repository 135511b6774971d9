/*
 * The quest item that smugglers' beetles can carry and Lord Sawyer pays for. It does not stack,
 * weighs almost nothing and saves only a version number.
 */
using Server;

namespace Server.Items
{
    public class StolenReleasePapers : Item
    {
        [Constructable]
        public StolenReleasePapers()
            : this(1)
        {
        }

        /// <summary>
        /// Picks a random amount between the two bounds, inclusive, then defers to the amount
        /// constructor. The parameterless form uses 1.
        /// </summary>
        [Constructable]
        public StolenReleasePapers(int amountFrom, int amountTo)
            :
            this(Utility.RandomMinMax(amountFrom, amountTo))
        {
        }

        [Constructable]
        public StolenReleasePapers(int amount)
            : base(0x14EE)
        {
            Name = "Stolen Release Paper's";
            Hue = 1151;

            // Sawyer accepts only a drop whose Amount is exactly 1, so papers built here with a
            // larger amount are refused there.
            Stackable = false;

            Weight = 0.01;

            Amount = amount;
        }

        public StolenReleasePapers(Serial serial)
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
