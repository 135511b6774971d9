/*
 * Makes an immovable explosion-potion item disguised as a barrel, cauldron, forge or kiln, with
 * one of five graphics picked at random and named to match. Its damage range of 80 to 140
 * overrides the base potion's; the explosion comes from BaseExplosionPotion.
 */
using Server.Network;
namespace Server.Items
{
    public class ExplodingItem : BaseExplosionPotion
    {
    	public override int MinDamage{ get{ return 80; } }
    	public override int MaxDamage{ get{ return 140; } }
		[Constructable]
		public ExplodingItem() : base( PotionEffect.ExplosionGreater )
		{
			ItemID = Utility.RandomList( new int[] { 4014, 2541, 4017, 11739, 11740 } );
			switch ( ItemID )
			{
				case 4014: 	Name = "Barrel"; break;
				case 2541: 	Name = "Cauldron"; break;
				case 4017: 	Name = "Forge"; break;
				case 11739: Name = "Kiln"; break;
				case 11740: Name = "Kiln"; break;
			}
			Movable = false;
		}
		
		public ExplodingItem( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			// Version 0 adds no fields, so Deserialize reads back only this number.
			writer.Write( (int) 0 ); // version 
		} 
		
		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
			int version = reader.ReadInt();
		}
	}
}
