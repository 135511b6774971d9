/*
 * Makes an exploding item that looks like an empty tub or a barrel. The base constructor's
 * five-way random pick is narrowed to these two graphics, each named to match. Only a version
 * number is saved after the base record.
 */
using Server.Network;
namespace Server.Items
{
	public class ExplodingContainer : BaseExplodingItem
    {
		[Constructable]
		public ExplodingContainer()
		{
			ItemID = Utility.RandomList( new int[] { 3715, 4014 } );
			switch ( ItemID )
			{
				case 3715: 	Name = "Empty Tub"; break;
				case 4014: 	Name = "Barrel"; break;
			}
			Movable = false;
		}
		
		public ExplodingContainer( Serial serial ) : base( serial )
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
