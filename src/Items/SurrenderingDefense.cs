/*
 * A stackable item that spends 1 MasterPiecePoint to add 1 to a weapon's HitLowerDefend, capped at
 * 50. OnDoubleClick opens a cursor. The nested WeaponTarget keeps the originating stack, then
 * checks the chosen weapon's points and location, raises the attribute, takes the point and
 * consumes the item. The tooltip line from GetProperties states the cost and gain.
 */
using Server;
using Server.Targeting;
using Server.Items;
using Server.Targets;
using Server.Mobiles;

namespace Server.Items
{
	public class SurrenderingDefense : Item
	{
		[Constructable]
		public SurrenderingDefense() : this( 1 )
		{
		}
		
		[Constructable]
		public SurrenderingDefense( int amount ) : base( 3947 )
		{
			Hue = 1154;
			Name = "Surrendering Defense";
 			Weight = 1;
			Stackable = true;
			Amount = amount;
		}

		public SurrenderingDefense( Serial serial ) : base( serial )
		{
		}
		
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Hit Lower Defense (1 Point)" ); // ~1_val~: ~2_val~
		}
		
		public override void OnDoubleClick( Mobile from )
		{
			// Refuses use with a localized message unless the item is inside the user's backpack.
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
			private SurrenderingDefense m_SurrenderingDefense;
			
			/// <summary>
			/// Target range is 2 tiles and ground locations are not accepted.
			/// </summary>
			public WeaponTarget( SurrenderingDefense powder ) : base( 2, false, TargetFlags.None )
			{
				m_SurrenderingDefense = powder;
			}
		
			protected override void OnTarget( Mobile from, object targeted )
			{							
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// The weapon and this stack must still be in the backpack at target time, and
					// the weapon needs at least 1 point.
					if (weapon.IsChildOf( from.Backpack ) && m_SurrenderingDefense.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 1)
					{
						// The test runs before the increase, so 49 passes and ends at 50.
						if (weapon.WeaponAttributes.HitLowerDefend < 50)
						{
							from.FixedParticles( 0x37C4, 1, 8, 0x26BC, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 0x251E, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 0x26AF, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.WeaponAttributes.HitLowerDefend += 1; 
							weapon.MasterPiecePoints -= 1;
							from.SendMessage("Your weapon gains the ability to reduce your oppenent's defense" );
							m_SurrenderingDefense.Consume();
							// Keeps HitLowerDefend at 50 or below after the increase.
							if (weapon.WeaponAttributes.HitLowerDefend > 50 )
							{
								weapon.WeaponAttributes.HitLowerDefend = 50;
							}
						}
						else
						{
							from.SendMessage("That item has reached the maximum hit lower defense allowed" );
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
		/// Version 0 follows the base data; Deserialize reads exactly one int back.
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
