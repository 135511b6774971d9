/*
 * Declares two burnable scenery types built on BaseBurnableItem: a purple west-east curtain and a
 * container that looks like either an empty tub or a barrel. Both follow the same save pattern.
 * After the base record, each writes a second version number and the activator, burn-out time and
 * ignition flag. Deserialize reads these back in that order and starts a BurnTimer when the flag
 * is set.
 */
using Server.Network;
using Server.Items;
using Server;
namespace Server.Items
{
	public class BurnablePurpleCurtainWE : BaseBurnableItem
    {
		[Constructable]
		public BurnablePurpleCurtainWE()
		{
			// Overrides the random graphic and name chosen by the base constructor, which runs
			// first.
			ItemID = 4844;
			Name = "Decorative Curtain";
			Hue = 1163;
			Movable = false;
		}
		public BurnablePurpleCurtainWE( Serial serial ) : base( serial ) 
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

namespace Server.Items
{
	public class BurnableContainer : BaseBurnableItem
    {
		[Constructable]
		public BurnableContainer()
		{
			// Narrows the base constructor's random pick to the tub and barrel graphics and names
			// each to match.
			ItemID = Utility.RandomList( new int[] { 3715, 4014 } );
			switch ( ItemID )
			{
				case 3715: Name = "Empty Tub"; break;
				case 4014: Name = "Barrel"; break;
			}
			Movable = false;
		}
		public BurnableContainer( Serial serial ) : base( serial ) 
		{ 
		} 
		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			// Must stay in step with Deserialize below: version, activator, burn-out time, flag.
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
