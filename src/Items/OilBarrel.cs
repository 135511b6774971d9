/*
 * Makes an immovable barrel that turns into spilled oil when triggered. An Imbibed or WeaponDamage
 * trigger scatters lit BurningOil pools around it and deletes the barrel. A Stolen trigger has a
 * 30% chance to spill unlit pools instead. Any other trigger type, or a failed Stolen roll, leaves
 * the barrel in place and returns false.
 */
using Server.Network;
using Server.Items;
using Server;
namespace Server.Items
{
    public class OilBarrel : Item
    {
		[Constructable]
		public OilBarrel() : base( 4014 )
		{
			Hue = 0;
			Name = "Oil Barrel";
			Movable = false;
		}
		
        public override bool CanBeTriggered { get { return true; } }
        public override bool OnTrigger( Mobile from, Item itemfrom, TriggerType type )
        {
        	// WeaponDamage also ignites the barrel, while the burnable scenery and BurningOil in
        	// this code respond only to Imbibed.
        	if( type == TriggerType.Imbibed || type == TriggerType.WeaponDamage )
        	{
	        	Item oil = new BurningOil();
	        	for( int i = 0; i < Utility.RandomMinMax( 9, 14 ); i++ )
	        	{
		        	oil = new BurningOil();
		        	BurningOil burn = (BurningOil)oil;
		        	if( i == 0 )
		        	{
		        		// The first pool lands on the barrel's own tile. Later pools are offset by
		        		// -2 to +2 on X and Y at the same Z, within a 5 by 5 area.
		        		burn.MoveToWorld( new Point3D( X, Y, Z ), Map );        
					}
					else
					{
		        		burn.MoveToWorld( new Point3D( X - Utility.RandomMinMax( -2, 2 ), Y - Utility.RandomMinMax( -2, 2 ), Z ), Map );        	
					}
		        	// Each pool is lit at once with the triggering mobile as activator, so its
		        	// damage is credited to that mobile.
		        	burn.StartBurn( from );		
				}	
				if( from != null && from.InRange( this, 15 ) )
					from.SendMessage( "The oil barrel expels a fury of flame" );			
			}
			else if( type == TriggerType.Stolen && Utility.RandomDouble() < 0.30 )
			{
	        	Item oil = new BurningOil();
	        	for( int i = 0; i < Utility.RandomMinMax( 9, 14 ); i++ )
	        	{
		        	oil = new BurningOil();
		        	if( i == 0 )
		        	{
		        		// These pools stay unlit. An Imbibed trigger can light them later, and
		        		// each deletes itself five minutes after creation.
		        		oil.MoveToWorld( new Point3D( X, Y, Z ), Map );        
					}
					else
					{
		        		oil.MoveToWorld( new Point3D( X - Utility.RandomMinMax( -2, 2 ), Y - Utility.RandomMinMax( -2, 2 ), Z ), Map );        	
					}
				}	
				if( from != null && from.InRange( this, 15 ) )
					from.SendMessage( "The oil barrel collapses, spreading forth a stream of flamable liquid" );			
			}
			else
				return false;
			
			// Reached only from the two handled branches, so the barrel is removed exactly once
			// per successful trigger.
			Delete();
			return true;
		}
		
		public OilBarrel( Serial serial ) : base( serial ) 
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
