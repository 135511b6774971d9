/*
 * A stackable item that spends 1 MasterPiecePoint to add 1 to a weapon's HitLowerAttack, capped at
 * 50. Double-clicking the stack only opens a cursor. The nested WeaponTarget holds a reference to
 * that stack, and once a weapon is picked it checks points and locations, raises the attribute,
 * takes one point and consumes the item. GetProperties shows the cost and gain in the tooltip.
 */
using Server;
using Server.Targeting;
using Server.Items;
using Server.Targets;
using Server.Mobiles;

namespace Server.Items
{
	public class SurrenderingAttack : Item
	{
		[Constructable]
		public SurrenderingAttack() : this( 1 )
		{
		}
		
		[Constructable]
		public SurrenderingAttack( int amount ) : base( 3947 )
		{
			Hue = 40;
			Name = "Surrendering Attack";
 			Weight = 1;
			Stackable = true;
			Amount = amount;
		}

		public SurrenderingAttack( Serial serial ) : base( serial )
		{
		}
		
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Hit Lower Attack (1 Point)" ); // ~1_val~: ~2_val~
		}
		
		public override void OnDoubleClick( Mobile from )
		{
			// The item must be inside the user's backpack; otherwise a localized message is sent
			// instead of a cursor.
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
			private SurrenderingAttack m_SurrenderingAttack;
			
			/// <summary>
			/// The cursor reaches 2 tiles and rejects ground locations.
			/// </summary>
			public WeaponTarget( SurrenderingAttack powder ) : base( 2, false, TargetFlags.None )
			{
				m_SurrenderingAttack = powder;
			}
		
			protected override void OnTarget( Mobile from, object targeted )
			{							
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// Both items are checked when the weapon is chosen, because either may have
					// moved after the cursor opened.
					if (weapon.IsChildOf( from.Backpack ) && m_SurrenderingAttack.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 1)
					{
						// The cap is tested before the increase, so a value of 49 still qualifies.
						if (weapon.WeaponAttributes.HitLowerAttack < 50)
						{
							from.FixedParticles( 0x37C4, 1, 8, 0x26BC, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 0x251E, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 0x26AF, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.WeaponAttributes.HitLowerAttack += 1; 
							weapon.MasterPiecePoints -= 1;
							from.SendMessage("Your weapon gains the ability to reduce your oppenent's attack" );
							m_SurrenderingAttack.Consume();
							// Continuing the 49 case: 49 + 1 = 50, and the value never ends above
							// 50.
							if (weapon.WeaponAttributes.HitLowerAttack > 50 )
							{
								weapon.WeaponAttributes.HitLowerAttack = 50;
							}
						}
						else
						{
							from.SendMessage("That item has reached the maximum hit lower attack allowed" );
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
		/// Writes version 0 so Deserialize can read it back after the base data.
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
