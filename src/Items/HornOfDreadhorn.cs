/*
 * Defines a non-stackable item with two flippable graphics and a localized label, saved and loaded
 * with only a version number after the base item data.
 */
using Server;

namespace Server.Items
{
    [Flipable( 0x315C, 0x315D )]
    public class HornOfDreadhorn : Item
    {
		public override int LabelNumber { get { return 1032637; } } 		
 
        [Constructable]
        public HornOfDreadhorn() : base (0x315C)
        {
            // Weight is set only here, so items loaded from a save get their weight from the base
            // item data, not from this line.
            Weight = 1.0;
			Stackable = false;
        }

        public HornOfDreadhorn( Serial serial ) : base( serial )
        {
        }

        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );

            writer.Write( (int) 0 ); // version
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );

            int version = reader.ReadInt();
        }
    }
}
