/*
 * Hands each account one commemorative statuette from a fixed, immovable world statue. A
 * double-click from within one tile checks the accounts dictionary. An account not yet in it gets
 * a NORRADEXFifthAnniversaryStatuette in the backpack and has its id recorded. Serialize writes
 * only the account ids, and Deserialize rebuilds the dictionary with a value of 1 for each id, so
 * the claim list survives a restart. Reads must follow the written order: version, count, then
 * keys.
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
    public class AnniversaryStatue : Item
    {
        private Dictionary<int, int> eggRecords = new Dictionary<int, int>();
        private Dictionary<int, int> eggPrizes = new Dictionary<int, int>();
        /// <summary>
        /// Keyed by account id. Only the key carries meaning, because every value stored here is 1.
        /// </summary>
        private Dictionary<int, int> accounts = new Dictionary<int, int>();
        
        [Constructable]
        public AnniversaryStatue()
            : base(0x2FD4)
        {
            Name = "Double Click to Receive a 5th Anniversary Commemorative Statue!";

            Hue = 1177;
            Movable = false;
        }

        public override void OnDoubleClick(Mobile from)
        {
            if (!from.InRange(this, 1))
                return;

            Modify();
            // The check is keyed by account rather than by character, so all characters on one
            // account share a single claim.
            if (accounts.ContainsKey(from.Account.Id))
            {
                from.SendMessage(0x21, "You have already received a 5th Anniversary Statue!");
                return;
            }
            from.SendMessage(0xC8, "Happy 5th Birthday Stonehaven Shard!!");
            from.AddToBackpack(new NORRADEXFifthAnniversaryStatuette());
            // The id is recorded after the gift is added, so a later double-click stops at the
            // check above and never reaches this Add with a duplicate key.
            accounts.Add(from.Account.Id,1);
        }


        public AnniversaryStatue(Serial serial)
            : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0); // version

            // The count is written first so that Deserialize knows how many keys to read back.
            writer.Write(accounts.Count);
            foreach (KeyValuePair<int, int> entry in accounts)
            {
                writer.Write(entry.Key);
            }
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();

            int recordCount = reader.ReadInt();
            int rKey;

            for (int z = 0; z < recordCount; z++)
            {
                rKey = reader.ReadInt();
                // A key repeated in the saved data is overwritten rather than passed to Add, which
                // would throw.
                if (accounts.ContainsKey(rKey))
                    accounts[rKey] = 1;
                else
                    accounts.Add(rKey, 1);
            }
        }
    }

    
}
