/*
 * Blessed container item with a fixed graphic, weight 2.0, fixed name and hue. Besides
 * construction, it only saves and loads a version number after the base item data.
 */
using Server;
using Server.ContextMenus;
using Server.Misc;
using Server.Items;
using Server.Network;
using Server.Prompts;
using Server.Targeting;
using Server.Engines.BulkOrders;

namespace Server.Engines.Quests.Bods
{
    public class BodQuestBag : Item
    {
        #region Constructors
        [Constructable]
        public BodQuestBag() : base( 0xE76 )
        {
            Weight = 2.0;
            Name = "Quality Control Testing Bag";
            LootType = LootType.Blessed ;
            Hue = 137;
        }

        /// <summary>
        /// Serial constructor used when the item is loaded from a save.
        /// </summary>
        public BodQuestBag( Serial serial ) : base( serial )
        {
        }
        #endregion

        #region Serialization
        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );
            writer.WriteEncodedInt( 1 ); // version
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );
            // Reads the version that Serialize writes, keeping the stream aligned for anything
            // saved after it.
            int version = reader.ReadEncodedInt();
        }
        #endregion
    }
}
