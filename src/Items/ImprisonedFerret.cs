/*
 * Defines a single-use backpack item that turns into a pet. Double-clicking it from the user's
 * backpack creates a HolyFerret at the user's location, already controlled by and bonded to the
 * user, and then the item deletes itself.
 */
using Server;
using Server.Mobiles;

namespace Server.Items
{
   public class ImprisonedFerret : Item
   {	
   	[Constructable]
	public ImprisonedFerret() : base( 0x1F19 )
      {
			Movable = true;
			Name = "Imprisoned Holy Ferret. Will bond instantly on double Click.";
	}
	    public ImprisonedFerret( Serial serial ) : base( serial )
      {
		}
		
		public override void OnDoubleClick( Mobile from )
		{
			// Outside the backpack, only the message is sent and no ferret is created.
			if ( !IsChildOf( from.Backpack ) )
			{
				from.SendLocalizedMessage( 1060640 ); // The item must be in your backpack to use it.
			}
			else
			{
				// The ferret is set up and placed on the user's map before Delete, so the item is
				// consumed only after the pet exists.
				HolyFerret pet = new HolyFerret();
                pet.Controlled = true;
                pet.ControlMaster = from;
				pet.Location = from.Location;
				pet.Map = from.Map;
				pet.IsBonded = true;
				Delete();
			}
		}

     	 public override void Serialize( GenericWriter writer )
      	 {
        	 base.Serialize( writer );
        	 writer.Write( (int) 0 );
      	 }

      	public override void Deserialize( GenericReader reader )
      	{
      	   	 base.Deserialize( reader );
      	   	 int version = reader.ReadInt();
      	}
   }
}
