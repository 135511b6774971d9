/*
 * Lets a player spend three masterpiece points on a weapon to add one point of hit chance
 * increase, up to 15. Double-clicking the stack in the backpack opens a target cursor. The nested
 * target requires both items in the backpack and at least three points on the weapon. It then adds
 * one to AttackChance, takes three points and consumes one item from the stack.
 */
using Server;
using Server.Network;
using Server.Items;
using Server.Gumps; 
using Server.Targeting;

namespace Server.Items
{
	public class EtherealWeaponry : Item // Create the item class which is derived from the base item class
	{
		[Constructable]
		public EtherealWeaponry() : this( 1 )
		{
		}

		[Constructable]
		public EtherealWeaponry( int amount ) : base( 0x97A )
		{
			Hue = 0x28;
			Name = "Ethereal Weaponry";
			Weight = 1;
			// Stackable, so Amount holds the number of uses left.
			Stackable = true;
			Amount = amount;
		}

		public EtherealWeaponry( Serial serial ) : base( serial )
		{
		}

		
      public override void GetProperties( ObjectPropertyList list )
      {
         base.GetProperties( list );
		  // The listed point cost of 3 matches the check and the deduction in OnTarget.
		  list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Hit Chance Increase (3 Points)" );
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
			// Version number, read back first by Deserialize.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}

		private class WeaponTarget : Target
		{
			private EtherealWeaponry m_EtherealWeaponry;

			/// <summary>
			/// Only objects within two tiles can be chosen, and the ground cannot.
			/// </summary>
			public WeaponTarget( EtherealWeaponry powder ) : base( 2, false, TargetFlags.None )
			{
				m_EtherealWeaponry = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// Both items are checked again, since either could have left the backpack
					// while the cursor was up.
					if ( weapon.IsChildOf( from.Backpack ) && m_EtherealWeaponry.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 3)
					{
				
						// Example: a weapon with exactly 3 points and AttackChance 0 ends at
						// AttackChance 1 with 0 points, and its next attempt gets the
						// not-enough-points message.
						if ( weapon.Attributes.AttackChance < 15 )
						{
					                                             
		                          
							from.FixedParticles( 0x37C4, 1, 8, 9916, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 9502, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 9903, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.Attributes.AttackChance += 1;
	
							// Three points per use, guaranteed present by the >= 3 test.
							weapon.MasterPiecePoints -= 3;
							
							from.SendMessage( "Your weapon increases your chance to attack" );
							// One item is spent only after the weapon has changed.
							m_EtherealWeaponry.Consume();
							
							if ( weapon.Attributes.AttackChance > 15 )
								weapon.Attributes.AttackChance = 15;
						}
						else 
						{
							from.SendMessage( "That item has reached the maximum hit chance increase allowed" );
						}
					}
					
					else if ( weapon.MasterPiecePoints <= 2 )
					{
						// Reached when the weapon holds 2 points or fewer.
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
