/*
 * A stackable item that spends 1 MasterPiecePoint to add 2 to a weapon's HitColdArea, capped at
 * 100. It is allowed only while the weapon has no physical, fire, energy or poison area hit.
 * Double-clicking opens a cursor. The nested WeaponTarget then checks points, locations and the
 * other area attributes before applying the bonus. Unlike the sibling items, the clamp runs before
 * the stack is consumed.
 */
using Server;
using Server.Targeting;
using Server.Items;
using Server.Targets;
using Server.Mobiles;

namespace Server.Items
{
	public class WitheringCold : Item
	{
		[Constructable]
		public WitheringCold() : this( 1 )
		{
		}
		
		[Constructable]
		public WitheringCold( int amount ) : base( 3982 )
		{
			Hue = 1152;
			Name = "Withering Cold";
 			Weight = 1;
			Stackable = true;
			Amount = amount;
		}

		public WitheringCold( Serial serial ) : base( serial )
		{
		}
		
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+2 Hit Cold Area (1 Point)" ); // ~1_val~: ~2_val~
		}
		
		public override void OnDoubleClick( Mobile from )
		{
			// The item must be inside the user's backpack before any cursor opens.
			if (!IsChildOf( from.Backpack ))
			{
				from.SendLocalizedMessage( 1060640 );
				return;
			}
			else
			{
				from.Target = new WeaponTarget( this );
				from.SendMessage( "Empower which weapon?" );
			}
		}
		
		private class WeaponTarget : Target
		{
			private WitheringCold m_WitheringCold;
			
			public WeaponTarget( WitheringCold powder ) : base( 2, false, TargetFlags.None )
			{
				m_WitheringCold = powder;
			}
		
			protected override void OnTarget( Mobile from, object targeted )
			{							
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// Points and both item locations are checked when the weapon is chosen.
					if (weapon.IsChildOf( from.Backpack ) && m_WitheringCold.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 1)
					{
						// Requires room under 100 and every other area hit attribute at 0 or
						// below, so at most one area hit type is built up on a weapon.
						if (weapon.WeaponAttributes.HitColdArea < 100 && weapon.WeaponAttributes.HitPhysicalArea <= 0 && weapon.WeaponAttributes.HitFireArea <= 0 && weapon.WeaponAttributes.HitEnergyArea <= 0 && weapon.WeaponAttributes.HitPoisonArea <= 0) 
						{
							from.FixedParticles( 0x37C4, 1, 8, 0x26BC, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 0x251E, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 0x26AF, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.WeaponAttributes.HitColdArea += 2; 
							weapon.MasterPiecePoints -= 1;
							from.SendMessage("Your weapon has been enhanced with the power of cold" );
							// Example: 99 + 2 = 101, clamped to 100.
							if (weapon.WeaponAttributes.HitColdArea > 100 )
							{
								weapon.WeaponAttributes.HitColdArea = 100;
							}
							m_WitheringCold.Consume();
						}
						else if (weapon.WeaponAttributes.HitPhysicalArea >= 1 || weapon.WeaponAttributes.HitFireArea >= 1 || weapon.WeaponAttributes.HitEnergyArea >= 1 || weapon.WeaponAttributes.HitPoisonArea >= 1) 
						{
							from.SendMessage("Your weapon can only contain one type of area hit spell" );
						}
						else
						{
							from.SendMessage("That item has reached the maximum hit cold area allowed" );
						}
					}
					else if (weapon.MasterPiecePoints <= 0 )
					{
						from.SendMessage("You either don't have enough points or the item is not a Masterpiece" );
					}
				}
				else
				{
					from.SendMessage("That cannot be empowered" );
				}
			}
		}
		
		/// <summary>
		/// Writes version 0 after the base data, matching the ReadInt in Deserialize.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
