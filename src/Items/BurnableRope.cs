/*
 * Makes an immovable coil of rope that burns using BaseBurnableItem. After the base record,
 * Serialize writes a second version number and the activator, burn-out time and ignition flag, and
 * Deserialize reads them back in that order.
 */
using Server.Network;
using Server.Items;
using Server;
namespace Server.Items
{
	public class BurnableRope : BaseBurnableItem
    {
		[Constructable]
		public BurnableRope()
		{
			// Replaces the base constructor's pick with one of two rope graphics, both named
			// "Rope".
			ItemID = Utility.RandomList( new int[] { 5368, 5370 } );
			switch ( ItemID )
			{
				case 5368: 	Name = "Rope"; break;
				case 5370: 	Name = "Rope"; break;
			}
			Movable = false;
		}
		public BurnableRope( Serial serial ) : base( serial ) 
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
