/*
 * Makes an immovable purple curtain, in its north-south graphic, that burns using
 * BaseBurnableItem. After the base record, Serialize writes a second version number and the
 * activator, burn-out time and ignition flag, and Deserialize reads them back in that order.
 */
using Server.Network;
using Server.Items;
using Server;
namespace Server.Items
{
	public class BurnablePurpleCurtainNS : BaseBurnableItem
    {
		[Constructable]
		public BurnablePurpleCurtainNS()
		{
			// Overrides the random graphic and name chosen by the base constructor, which runs
			// first.
			ItemID = 4829;
			Name = "Decorative Curtain";
			Hue = 1163;
			Movable = false;
		}
		public BurnablePurpleCurtainNS( Serial serial ) : base( serial ) 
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
