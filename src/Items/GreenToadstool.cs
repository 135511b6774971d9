/*
 * Defines a stackable toadstool item that weighs 0.1 each and has the hue CostumeCollectionBox
 * gives its second donation entry. Its version number is saved as an encoded int.
 */
using Server;

namespace Server.Items
{
    public class GreenToadstool : Item
    {
	    /// <summary>
	    /// Creates a single toadstool by calling the amount constructor with 1.
	    /// </summary>
	    [Constructable]
	    public GreenToadstool() : this( 1 )
		{
		}

        [Constructable]
        public GreenToadstool(int amount) : base(9911)
		{
            Name   = "green toadstools";
		    
		    Stackable =  true ;
			Weight    =  0.1 ;

		    Amount    =  amount ;
		    
		    Hue = 0x483;
		}

        public GreenToadstool( Serial serial ) : base( serial )
        {
        }
        
        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );
            // WriteEncodedInt must stay paired with ReadEncodedInt in Deserialize, or loading
            // misreads the stream.
            writer.WriteEncodedInt( 0 );
        }
        
        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );
            int version = reader.ReadEncodedInt();
        }
    }
}
