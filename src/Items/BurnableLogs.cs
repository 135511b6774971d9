/*
 * Makes an immovable log pile that burns using BaseBurnableItem. After the base record, Serialize
 * writes a second version number and the activator, burn-out time and ignition flag, and
 * Deserialize reads them back in that order.
 */
using Server.Network;
using Server.Items;
using Server;
namespace Server.Items
{
	public class BurnableLogs : BaseBurnableItem
    {
		[Constructable]
		public BurnableLogs()
		{
			// Replaces the base constructor's pick with one of six log graphics. The switch names
			// 7133 and 7136 "Log" and the other four "Logs".
			ItemID = Utility.RandomList( new int[] { 7133, 7134, 7135, 7136, 7137, 7138 } );
			switch ( ItemID )
			{
				case 7133: Name = "Log"; break;
				case 7134: Name = "Logs"; break;
				case 7135: Name = "Logs"; break;
				case 7136: Name = "Log"; break;
				case 7137: Name = "Logs"; break;
				case 7138: Name = "Logs"; break;
			}
			Movable = false;
		}
		public BurnableLogs( Serial serial ) : base( serial ) 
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
