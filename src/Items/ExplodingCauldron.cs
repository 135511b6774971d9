/*
 * Makes a cauldron-shaped exploding item. The base constructor's random look is replaced with the
 * cauldron graphic and name. Only a version number is saved after the base record.
 */
using Server.Network;
namespace Server.Items
{
	public class ExplodingCauldron : BaseExplodingItem
    {
		[Constructable]
		public ExplodingCauldron()
		{
			ItemID = 2541;
			Name = "Cauldron";
			Movable = false;
		}
		
		public ExplodingCauldron( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			writer.Write( (int) 1 ); // version 
		} 
		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
			int version = reader.ReadInt(); 
		}
	}
}
