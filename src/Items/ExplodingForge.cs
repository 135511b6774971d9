/*
 * Makes a forge-shaped exploding item. The random look from the base constructor is replaced with
 * the forge graphic and name. Only a version number is saved.
 */
using Server.Network;
namespace Server.Items
{
	public class ExplodingForge : BaseExplodingItem
    {
		[Constructable]
		public ExplodingForge()
		{
			ItemID = 4017;
			Name = "Forge";
			Movable = false;
		}
		
		public ExplodingForge( Serial serial ) : base( serial )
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
