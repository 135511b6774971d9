/*
 * A blessed commemorative statue with a fixed name and engraving, whose graphic is set after
 * construction; saving writes only a version number after the base item data.
 */
using Server.Targeting;
using Server.Network;

namespace Server.Items
{
    public class HarryStatue : Item
    {
	
	[Constructable]
	public HarryStatue() : base() 
	{
			LootType = LootType.Blessed; //always blessed	
			Engraving = "Harrower Event Participant - June 2007"; //Always engraved
			Name = "Statue of The Harrower"; //Always called this
			// The base constructor is given no graphic, so the ItemID is assigned here instead.
			this.ItemID = 9659;
	}
	public HarryStatue( Serial serial ) : base( serial )
	{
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
