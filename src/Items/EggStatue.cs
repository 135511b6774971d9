/*
 * Exchanges white and golden eggs from a player's backpack for points, and pays out prizes at
 * point thresholds. A double-click from within one tile counts both egg types, removes them, and
 * adds the points to eggRecords. The new total is then compared with eggPrizes, which holds the
 * next threshold the player has not yet been paid for. Reaching 10 points gives a basket once, and
 * each multiple of 25 up to 975 gives a deed and a bank check. Both dictionaries are keyed by the
 * mobile's serial and saved as key/value pairs, records first.
 */
using System;
using System.Collections.Generic;
using Server;
using Server.Mobiles;
using Server.Targeting;
using Server.Network;
using Server.Multis;

namespace Server.Items
{
    public class EggStatue : Item
    {
        /// <summary>
        /// Running point total for each mobile serial.
        /// </summary>
        private Dictionary<int, int> eggRecords = new Dictionary<int, int>();
        /// <summary>
        /// Next unpaid prize threshold for each mobile serial. It starts at 10, becomes 25 once the
        /// basket is given, and becomes (i + 1) * 25 after each 25-point prize.
        /// </summary>
        private Dictionary<int, int> eggPrizes = new Dictionary<int, int>();
        
        [Constructable]
        public EggStatue() : base(0x35FD)
        {
            Hue = 1153;
            Movable = false;
        }

        public override void OnDoubleClick(Mobile from)
        {
            if (!from.InRange(this, 1))
                return;

            int eggCount = 0;
            int goldEggCount = 0;

            eggCount = from.Backpack.GetAmount(typeof(WhiteEgg));
            goldEggCount = from.Backpack.GetAmount(typeof(GoldenEgg));

            // When the pack holds no eggs of either kind, the statue only reports the current
            // total (0 for an unknown player) and changes nothing.
            if (eggCount <= 0 && goldEggCount <= 0)
            {
                from.SendMessage(0xC8, "You have {0} points. Bring your Easter eggs here and double click the statue", ((eggRecords.ContainsKey(from.Serial))  ? eggRecords[from.Serial] : 0));
                return;
            }

            Modify();
            // A white egg is worth 1 point and a golden egg 5. For example, 3 white and 2 golden
            // eggs give 3 + 2 * 5 = 13 points.
            int addPoints =  eggCount + (goldEggCount * 5);


            // Consumes exactly the amounts counted above, so the points added match the eggs
            // taken.
            from.Backpack.ConsumeTotal(typeof(WhiteEgg), eggCount);
            from.Backpack.ConsumeTotal(typeof(GoldenEgg), goldEggCount);

            if (eggRecords.ContainsKey(from.Serial))
                eggRecords[from.Serial] = eggRecords[from.Serial] + addPoints;
            else
            {
                // A first turn-in creates both entries together, which is why the eggPrizes lookup
                // below finds a key for any player who has turned in eggs here.
                eggRecords.Add(from.Serial, addPoints);
                eggPrizes.Add(from.Serial, 10);
            }
            if (eggPrizes.ContainsKey(from.Serial))
            {
                // Gives the basket the first time the total reaches 10. Moving the threshold to 25
                // keeps it from being given again.
                if (eggRecords[from.Serial] >= 10 && eggPrizes[from.Serial] <= 10)
                {
                    eggPrizes[from.Serial] = 25;
                    from.SendMessage(0xC8, "You have been given an Easter Basket as thanks");
                    from.AddToBackpack(new EasterBasket());
                }

                // Walks the thresholds 25, 50 and so on up to 975 in order, so one large turn-in
                // can pay several prizes at once. Example: with threshold 25 and a new total of
                // 60, i = 1 pays and sets the threshold to 50, i = 2 pays and sets it to 75, and i
                // = 3 fails since 60 < 75.
                for (int i = 1; i < 40; i++)
                {
                    if (eggRecords[from.Serial] >= (i * 25) && eggPrizes[from.Serial] <= (i * 25))
                    {
                        from.SendMessage(0xC8, "A reward and some gold have been placed in your pack");
                        from.AddToBackpack(new randomartydeed());
                        from.AddToBackpack(new BankCheck(250000));
                        eggPrizes[from.Serial] = (i + 1) * 25;
                    }
                }
            }
            else
                from.SendMessage(0x21, "Egg Prize Error");

            from.SendMessage(0xC8, "You turn in your eggs, you now have " + eggRecords[from.Serial] + " points");
            


        }


        public EggStatue(Serial serial) :base (serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0); // version

            // Writes the records and then the prizes, each as a count followed by key/value pairs.
            // Deserialize reads them back in this same order.
            writer.Write(eggRecords.Count);
            foreach(KeyValuePair<int, int> entry in eggRecords)
            {
                writer.Write(entry.Key);
                writer.Write(entry.Value);
            }
            writer.Write(eggPrizes.Count);
            foreach (KeyValuePair<int, int> entry in eggPrizes)
            {
                writer.Write(entry.Key);
                writer.Write(entry.Value);
            }
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();

            int recordCount = reader.ReadInt();
            int rKey;
            int rValue;

            for (int z = 0; z < recordCount; z++)
            {
                rKey = reader.ReadInt();
                rValue = reader.ReadInt();
                // A repeated key in the save overwrites the earlier value instead of throwing.
                if (eggRecords.ContainsKey(rKey))
                    eggRecords[rKey] = rValue;
                else
                    eggRecords.Add(rKey, rValue);
            }


            recordCount = reader.ReadInt();

            for (int z = 0; z < recordCount; z++)
            {
                rKey = reader.ReadInt();
                rValue = reader.ReadInt();
                if (eggPrizes.ContainsKey(rKey))
                    eggPrizes[rKey] = rValue;
                else
                    eggPrizes.Add(rKey, rValue);
            }

        }
    }

	
	}
