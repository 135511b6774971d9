/*
 * Defines a frog item with a fixed name and hue that shows one extra line in its property list. It
 * saves only a version number of 0.
 */
using Server;

// Timeline To be deleted after Halloween Event
namespace Server.Items
{
    public class ShrunkGreenFrog : Item
    {
        [Constructable]
        public ShrunkGreenFrog() : base( 0x2130 )
        {
            Name = "a captured green frog";
            Hue = 0x483;
		}

        public override void GetProperties(ObjectPropertyList list)
        {
            // The base lines are filled first, so the added entry appears after them. Entry
            // 1060658 gets a string whose tab separates its two values.
            base.GetProperties(list);

            list.Add(1060658, "Timeline \tTo be deleted after Halloween Event");
        }
        
        public ShrunkGreenFrog( Serial serial ) : base( serial )
        {
        }
        
        public override void Serialize( GenericWriter writer ) 
        {
            base.Serialize( writer );
            // Version 0 follows the base data and is read back by ReadInt in Deserialize.
            writer.Write( (int) 0 );
        }
        
        public override void Deserialize( GenericReader reader ) 
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
