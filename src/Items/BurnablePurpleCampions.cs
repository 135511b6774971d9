/*
 * Makes immovable purple-hued campion flowers that burn using BaseBurnableItem. After the base
 * record, Serialize writes a second version number and the activator, burn-out time and ignition
 * flag, and Deserialize reads them back in that order.
 */
using Server.Network;
using Server.Items;
using Server;
namespace Server.Items
{
	public class BurnablePurpleCampions : BaseBurnableItem
	{
		[Constructable]
		public BurnablePurpleCampions()
		{
			// Runs after the base constructor's random pick, so this fixed graphic and name
			// replace it.
			ItemID = 3203;
			Name = "Campion Flowers";
			Hue = 1163;
			Movable = false;
		}         
		public BurnablePurpleCampions( Serial serial ) : base( serial ) 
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
