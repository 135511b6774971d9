/*
 * Lets a player spend twenty masterpiece points on a weapon to add one point of mana regeneration,
 * up to 5. Double-clicking the stack in the backpack brings up a target cursor. The nested target
 * needs the weapon and the stack in the backpack and at least 20 points on the weapon. It then
 * raises RegenMana by one, deducts twenty points and consumes one item.
 */
using Server;
using Server.Network;
using Server.Items;
using Server.Gumps; 
using Server.Targeting;

namespace Server.Items
{
	public class MagesRegeneration : Item // Create the item class which is derived from the base item class
	{
		[Constructable]
		public MagesRegeneration() : this( 1 )
		{
		}

		[Constructable]
		public MagesRegeneration( int amount ) : base( 0xE34 )
		{
			Hue = 0x52C;
			Name = "Scroll of Mage's Regeneration";
			Weight = 1;
			// Stackable, so Amount counts how many scrolls remain.
			Stackable = true;
			Amount = amount;
		}

		public MagesRegeneration( Serial serial ) : base( serial )
		{
		}

		public override void GetProperties( ObjectPropertyList list )
		{
		  base.GetProperties( list );
		  // The cost of 20 shown here is the amount OnTarget checks for and deducts.
		  list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Mana Regeneration (20 Points)" );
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
			// Version number, read first by Deserialize.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}

		private class WeaponTarget : Target
		{
			private MagesRegeneration m_MagesRegeneration;

			/// <summary>
			/// The target must be within two tiles and cannot be the ground.
			/// </summary>
			public WeaponTarget( MagesRegeneration powder ) : base( 2, false, TargetFlags.None )
			{
				m_MagesRegeneration = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// Rechecks both items because either could have moved out of the backpack
					// before the cursor was answered.
					if ( weapon.IsChildOf( from.Backpack ) && m_MagesRegeneration.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 20)
					{
				
						// Example: a weapon with 45 points and RegenMana 4 ends at RegenMana 5
						// with 25 points; the next use is refused because 5 is not below 5.
						if ( weapon.Attributes.RegenMana < 5 )
						{
					                                             
		                          
							from.FixedParticles( 0x37C4, 1, 8, 9916, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 9502, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 9903, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.Attributes.RegenMana += 1;
	
							// The >= 20 test keeps this from going below zero.
							weapon.MasterPiecePoints -= 20;
							
							from.SendMessage( "Your weapon gives you the power to regenerate your mana quicker" );
							// Spends one scroll after the weapon has been changed.
							m_MagesRegeneration.Consume();
							
							if ( weapon.Attributes.RegenMana > 5 )
								weapon.Attributes.RegenMana = 5;
						}
						else 
						{
							from.SendMessage( "That item has reached the maximum mana regeneration allowed" );
						}
					}
					
					else if ( weapon.MasterPiecePoints <= 19 )
					{
						// Reached when the weapon has 19 points or fewer.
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
