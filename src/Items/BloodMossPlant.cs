/*
 * Provides a fixed, weightless node that yields Bloodmoss once. A living user more than one tile
 * away is refused. Otherwise the yield is 6, or 8 when the node is on Felucca, plus 2 for a human
 * user, and the node then deletes itself.
 */
using Server;
using Server.Items;
using Server.Network;
using Server.Targeting;

namespace Server.Items
{
    public class BloodMossPlant : Item
    {
        /// <summary>
        /// Scratch values recomputed on every use and never saved; the node is deleted after its
        /// single harvest.
        /// </summary>
        int amt;
        int bonus;

        [Constructable]
        public BloodMossPlant() : base(Utility.RandomList(6367, 6368))
        {
            Name = "Blood Moss Patch";
            Weight = 0;
            Hue = 32;
            Movable = false;
        }

        public BloodMossPlant(Serial serial)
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
            
			
			from.Say("* You tear off some chunks of blood moss *");
           // Example: a human on Felucca gets 8 + 2 = 10, and a non-human elsewhere gets 6.
           from.AddToBackpack(new Bloodmoss(amt + bonus));
           from.PlaySound(0x59);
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
