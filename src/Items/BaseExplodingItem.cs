/*
 * Makes an immovable explosion-potion item disguised as a barrel, cauldron, forge or kiln. It
 * picks one of five graphics at random and names it to match. Its damage range of 80 to 140
 * overrides the base potion's; the explosion itself comes from BaseExplosionPotion.
 */
using Server.Network;

namespace Server.Items
{
    public class BaseExplodingItem : BaseExplosionPotion
    {
    	public override int MinDamage{ get{ return 80; } }
    	public override int MaxDamage{ get{ return 140; } }
		[Constructable]
		public BaseExplodingItem() : base( PotionEffect.ExplosionGreater )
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
		
		public BaseExplodingItem( Serial serial ) : base( serial )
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
