/*
 * Lets a player spend one masterpiece point on a weapon to add one point of hit stamina leech.
 * Double-clicking the stack from the backpack gives the player a target cursor. The nested target
 * then checks that the weapon and the stack are both still in the backpack and that the weapon has
 * at least one point. If the leech is under 60, it raises it by one, takes the point and uses up
 * one item from the stack.
 */
using Server;
using Server.Network;
using Server.Items;
using Server.Gumps; 
using Server.Targeting;

namespace Server.Items
{
	public class CapturedLightSoul : Item // Create the item class which is derived from the base item class
	{
		[Constructable]
		public CapturedLightSoul() : this( 1 )
		{
		}

		[Constructable]
		public CapturedLightSoul( int amount ) : base( 0x318E )
		{
			Hue = 0x47E;
			Name = "Captured Light Soul";
			Weight = 1;
			// Stackable with Amount set from the argument, so one instance can hold many uses.
			Stackable = true;
			Amount = amount;
		}

		public CapturedLightSoul( Serial serial ) : base( serial )
		{
		}

		
      public override void GetProperties( ObjectPropertyList list )
      {
         base.GetProperties( list );
		  // Shows the bonus and its point cost when the item is inspected; the text only describes
		  // it, and the real cost is the check and deduction in OnTarget.
		  list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Hit Stamina Leech (1 Point)" );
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
			// Version number; Deserialize reads it back in the same position.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}

		private class WeaponTarget : Target
		{
			private CapturedLightSoul m_CapturedLightSoul;

			/// <summary>
			/// Range 2 and no ground targeting, so only an object within two tiles can be chosen.
			/// </summary>
			public WeaponTarget( CapturedLightSoul powder ) : base( 2, false, TargetFlags.None )
			{
				m_CapturedLightSoul = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// Both items are checked again because either could have left the backpack
					// while the cursor was open.
					if ( weapon.IsChildOf( from.Backpack ) && m_CapturedLightSoul.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 1)
					{
				
						// One step per use up to 60: a weapon at 59 goes to 60, and one at 60 is
						// refused.
						if ( weapon.WeaponAttributes.HitLeechStam < 60 )
						{
					                                             
		                          
							from.FixedParticles( 0x37C4, 1, 8, 9916, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 9502, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 9903, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.WeaponAttributes.HitLeechStam += 1;
	
							// Matches the >= 1 test above, so the points never drop below zero
							// here.
							weapon.MasterPiecePoints -= 1;
							
							from.SendMessage( "Your weapon gains the ability to leech stamina" );
							// Done last, so one item from the stack is spent only after the weapon
							// has changed.
							m_CapturedLightSoul.Consume();
						}
						else 
						{
							from.SendMessage( "That item has reached the maximum hit stamina leech allowed" );
							return;
						}
					}
					
					else if ( weapon.MasterPiecePoints <= 0 )
					{
						// Shown when the weapon has zero or negative points.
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
