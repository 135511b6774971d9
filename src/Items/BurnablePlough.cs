/*
 * Makes an immovable plough that burns using BaseBurnableItem. After the base record, Serialize
 * writes a second version number and the activator, burn-out time and ignition flag, and
 * Deserialize reads them back in that order.
 */
using Server.Network;
using Server.Items;
using Server;
namespace Server.Items
{
	public class BurnablePlough : BaseBurnableItem
    {
		[Constructable]
		public BurnablePlough()
		{
			// Both graphics share one name, so no switch is needed.
			ItemID = Utility.RandomList( new int[] { 5377, 5378 } );
			Name = "Plough";
			Movable = false;
		}
		public BurnablePlough( Serial serial ) : base( serial ) 
		{ 
		} 
		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			writer.Write( (int) 1 ); // version 
			writer.Write( m_activator );
			writer.Write( m_BurnOutTime );
			writer.Write( Ignited );
		} 
		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
			int version = reader.ReadInt(); 
			if ( version >= 1 )
			{
				m_activator = reader.ReadMobile();
				m_BurnOutTime = reader.ReadDateTime();
				Ignited = reader.ReadBool();
				if ( Ignited )
				{
					timer = new BurnTimer( this );
					timer.Start();
				}
			}
		}
	}
}
