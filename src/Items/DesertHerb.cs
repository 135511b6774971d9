/*
 * A continuation token item, handed out by ColdWarningKillQuest and required by
 * AlchemyWoesKillQuest, whose double-click message points the holder to the next quest giver.
 */
using System;
using Server;

namespace Server.Items
{
    public class DesertHerb : BaseContinuationToken
    {
        /// <summary>
        /// Travel and trade are disabled while storing stays enabled; JurosWhip sets trade and
        /// store the other way round.
        /// </summary>
        public override bool DisableTravel{ get{ return true; } }
        public override bool DisableTrade{ get{ return true; } }
        public override bool DisableStore{ get{ return false; } }
        
        public override string DoubleClickMessage{ get{ return "Bring this herb to Juro the Alchemist in Zento"; } }

        [Constructable]
        public DesertHerb () : base ("Desert Herb", 3254, 1420, TimeSpan.FromHours(2))
        {
        }

        public DesertHerb(Serial serial) : base(serial)
        {
        }

        /// <summary>
        /// Writes version 0 after the base data; Deserialize reads it back in the same order.
        /// </summary>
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
