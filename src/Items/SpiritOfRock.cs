/*
 * A stackable item that spends 2 of a weapon's MasterPiecePoints to raise its ResistPhysicalBonus
 * by 1, capped at 10. Double-clicking the stack opens a cursor through the nested WeaponTarget,
 * which keeps the stack it was created for. OnTarget then validates the weapon, applies the bonus,
 * subtracts the points and consumes the stack. The tooltip line added in GetProperties states the
 * cost and gain.
 */
using Server;
using Server.Targeting;
using Server.Items;
using Server.Targets;
using Server.Mobiles;

namespace Server.Items
{
	public class SpiritOfRock : Item
	{
		[Constructable]
		public SpiritOfRock() : this( 1 )
		{
		}
		
		[Constructable]
		public SpiritOfRock( int amount ) : base( 3965 )
		{
			Hue = 996;
			Name = "Spirit Of Rock";
 			Weight = 1;
			Stackable = true;
			Amount = amount;
		}

		public SpiritOfRock( Serial serial ) : base( serial )
		{
		}
		
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Physical Resist (2 Points)" ); // ~1_val~: ~2_val~
		}
		
		public override void OnDoubleClick( Mobile from )
		{
			// Use is refused with a localized message unless the stack is inside the user's
			// backpack.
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
			private SpiritOfRock m_SpiritOfRock;
			
			/// <summary>
			/// Targeting reaches 2 tiles and does not accept ground locations.
			/// </summary>
			public WeaponTarget( SpiritOfRock powder ) : base( 2, false, TargetFlags.None )
			{
				m_SpiritOfRock = powder;
			}
		
			protected override void OnTarget( Mobile from, object targeted )
			{							
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// Items are re-checked at target time, and the weapon needs 2 points.
					if (weapon.IsChildOf( from.Backpack ) && m_SpiritOfRock.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 2 )
					{
						if (weapon.WeaponAttributes.ResistPhysicalBonus < 10)
						{
							from.FixedParticles( 0x37C4, 1, 8, 0x26BC, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 0x251E, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 0x26AF, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.WeaponAttributes.ResistPhysicalBonus += 1; 
							weapon.MasterPiecePoints -= 2;
							from.SendMessage("Your weapon makes you more resistant to physical damage" );
							m_SpiritOfRock.Consume();
							// Keeps the bonus within the cap of 10; a weapon at 9 ends at 10.
							if (weapon.WeaponAttributes.ResistPhysicalBonus > 10 )
							{
								weapon.WeaponAttributes.ResistPhysicalBonus = 10;
							}
						}
						else
						{
							from.SendMessage("That item has reached the maximum physical resist allowed" );
						}
					}
					else if (weapon.MasterPiecePoints <= 1 )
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
		/// Version 0 is written after the base data and read back in the same order in Deserialize.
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
