/*
 * Lets a player spend four masterpiece points on a weapon to add one level of self repair, up to
 * 5. Double-clicking the stack in the backpack puts up a target cursor. The nested target requires
 * both items in the backpack and at least four points on the weapon. It then adds one to
 * SelfRepair, deducts four points and consumes one potion.
 */
using Server;
using Server.Network;
using Server.Items;
using Server.Gumps; 
using Server.Targeting;

namespace Server.Items
{
	public class PotionOfRepair : Item // Create the item class which is derived from the base item class
	{
		[Constructable]
		public PotionOfRepair() : this( 1 )
		{
		}

		[Constructable]
		public PotionOfRepair( int amount ) : base( 0xF0E )
		{
			Hue = 0x2D3;
			Name = "Potion of Repair";
			Weight = 1;
			// Stackable, so Amount tracks how many potions are left.
			Stackable = true;
			Amount = amount;
		}

		public PotionOfRepair( Serial serial ) : base( serial )
		{
		}

		
      public override void GetProperties( ObjectPropertyList list )
      {
         base.GetProperties( list );
		  // The listed cost of 4 matches the >= 4 check and the deduction in OnTarget.
		  list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Self Repair (4 Points)" );
      }

		public override void OnDoubleClick( Mobile from ) // Override double click to call our target
		{
			if ( !IsChildOf( from.Backpack ) ) // Make sure its in their pack
			{
				from.SendLocalizedMessage( 1060640 ); // The item must be in your backpack to use it.
			}
			else
			{
				from.Target = new WeaponTarget( this ); // Call our target
				from.SendMessage( "Empower which weapon?" ); // Send a message letting them know the next step
			}
		}
   
	 
	   
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Version number; Deserialize reads it first.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}

		private class WeaponTarget : Target
		{
			private PotionOfRepair m_PotionOfRepair;

			/// <summary>
			/// Range two tiles, and the ground cannot be targeted.
			/// </summary>
			public WeaponTarget( PotionOfRepair powder ) : base( 2, false, TargetFlags.None )
			{
				m_PotionOfRepair = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// Both items are checked again because the cursor may be answered after either
					// has left the backpack.
					if ( weapon.IsChildOf( from.Backpack ) && m_PotionOfRepair.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 4)
					{
				
						// Example: SelfRepair 0 needs five uses and 20 points to reach 5, after
						// which further uses are refused.
						if ( weapon.WeaponAttributes.SelfRepair < 5 )
						{
					                                             
		                          
							from.FixedParticles( 0x37C4, 1, 8, 9916, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 9502, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 9903, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.WeaponAttributes.SelfRepair += 1;
	
							// The >= 4 test guarantees these four points exist.
							weapon.MasterPiecePoints -= 4;
							
							from.SendMessage( "Your weapon gains the power to repair itself" );
							// One potion is spent only after the weapon has been updated.
							m_PotionOfRepair.Consume();
							
							if ( weapon.WeaponAttributes.SelfRepair > 5 )
								weapon.WeaponAttributes.SelfRepair = 5;
						}
						else 
						{
							from.SendMessage( "That item has reached the maximum self repair allowed" );
						}
					}
					
					else if ( weapon.MasterPiecePoints <= 3 )
					{
						// Reached when the weapon holds 3 points or fewer.
						from.SendMessage( "You either don't have enough points or the item is not a Masterpiece" );
						return;
					}	
				}
				else
				{
					from.SendMessage( "That cannot be empowered" );
				}
			}
		}
	}
}
