/*
 * Provides a fixed, weightless rock, using graphic 4965 or 4966 chosen at creation, that yields
 * SulfurousAsh once. A living user more than one tile away is refused. Otherwise the yield is 6,
 * or 8 when the rock is on Felucca, plus 2 for humans, and the rock then deletes itself.
 */
using Server;
using Server.Items;
using Server.Network;
using Server.Targeting;

namespace Server.Items
{
    public class SulfurStone : Item
    {
        /// <summary>
        /// Scratch values recomputed on every use and never saved; the rock is deleted after its
        /// one harvest.
        /// </summary>
        int amt;
        int bonus;

        [Constructable]
        public SulfurStone() : base(Utility.RandomList(4965, 4966))
        {
            Name = "Volcanic Rock";
            Weight = 0;
            Hue = 1175;
            Movable = false;
        }

        public SulfurStone(Serial serial)
            : base(serial)
        {
        }

        public override void OnDoubleClick(Mobile from)
        {
            Map map = from.Map;

            if (from.Alive && !(from.InRange(this, 1)))
            {
                from.LocalOverheadMessage(MessageType.Regular, 0x3B2, 1019045); // I can't reach that.
                return;
            }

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
                bonus= 2;
            }
            else
            {
                bonus = 0;
            }
           from.Say("* You smash open the volcanic rock and retrieve some sulfurous ash *");
           // Example: a human on Felucca gets 8 + 2 = 10 ash, and a non-human elsewhere gets 6.
           from.AddToBackpack(new SulfurousAsh(amt + bonus));
           from.PlaySound(0x308);
           this.Delete();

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
