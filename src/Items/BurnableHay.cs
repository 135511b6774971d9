/*
 * Makes an immovable sheaf of hay that burns using BaseBurnableItem. After the base record,
 * Serialize writes a second version number and the activator, burn-out time and ignition flag, and
 * Deserialize reads them back in that order.
 */
using Server.Network;
using Server.Items;
using Server;

namespace Server.Items
{
	public class BurnableHay : BaseBurnableItem
    {
		[Constructable]
		public BurnableHay()
		{
			// Narrows the base constructor's random pick to the two hay graphics. Both cases give
			// the same name, so the switch only sets Name.
			ItemID = Utility.RandomList( new int[] { 4108, 4109 } );
			switch ( ItemID )
			{
				case 4108: 	Name = "Sheaf of Hay"; break;
				case 4109: 	Name = "Sheaf of Hay"; break;
			}
			Movable = false;
		}
		public BurnableHay( Serial serial ) : base( serial ) 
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
