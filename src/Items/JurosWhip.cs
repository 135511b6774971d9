/*
 * A continuation token given by AlchemyWoesKillQuest and required by BadBeetlesKillQuest, with a
 * double-click message that names the next giver.
 */
using System;
using Server;
using Server.Items;

namespace Server.Items
{
    public class JurosWhip : BaseContinuationToken
    {
        /// <summary>
        /// Travel and storing are disabled but trade is allowed, the reverse of DesertHerb for
        /// trade and store.
        /// </summary>
        public override bool DisableTravel{ get{ return true; } }
        public override bool DisableTrade{ get{ return false; } }
        public override bool DisableStore{ get{ return true; } }
        
        public override string DoubleClickMessage{ get{ return "Bring Juro's whip to Haro the Beetle Herder in Beetlescape"; } }

        /// <summary>
        /// Passes the name, two numeric arguments and a two-hour span to BaseContinuationToken, as
        /// DesertHerb does.
        /// </summary>
        [Constructable]
        public JurosWhip () : base ("Juro's Whip", 5742, 0, TimeSpan.FromHours(2))
        {
        }

        public JurosWhip(Serial serial) : base(serial)
        {
        }

        /// <summary>
        /// Version 0 follows the base data and is read back in Deserialize in the same order.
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
