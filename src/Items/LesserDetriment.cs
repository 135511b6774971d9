/*
 * A stackable powder that spends 1 MasterPiecePoint to add 1 to a weapon's WeaponDamage attribute,
 * capped at 50. OnDoubleClick only opens a cursor. The nested WeaponTarget holds the stack it was
 * opened from, then validates the chosen weapon, changes it and consumes the powder. GetProperties
 * adds a tooltip line describing the cost and gain.
 */
using Server;
using Server.Targeting;
using Server.Items;
using Server.Targets;
using Server.Mobiles;

namespace Server.Items
{
	public class LesserDetriment : Item
	{
		[Constructable]
		public LesserDetriment() : this( 1 )
		{
		}
		
		[Constructable]
		public LesserDetriment( int amount ) : base( 9912 )
		{
			Hue = 1001;
			Name = "Powder of Lesser Detriment";
 			Weight = 1;
			Stackable = true;
			Amount = amount;
		}

		public LesserDetriment( Serial serial ) : base( serial )
		{
		}
		
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Damage Increase (1 Point)" ); // ~1_val~: ~2_val~
		}
		
		public override void OnDoubleClick( Mobile from )
		{
			// Refuses use with a localized message unless the powder is inside the user's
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
			private LesserDetriment m_LesserDetriment;
			
			/// <summary>
			/// Targeting range is 2 tiles and ground locations are rejected.
			/// </summary>
			public WeaponTarget( LesserDetriment powder ) : base( 2, false, TargetFlags.None )
			{
				m_LesserDetriment = powder;
			}
		
			protected override void OnTarget( Mobile from, object targeted )
			{							
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// The weapon and the powder must both still be in the backpack when the weapon
					// is picked, and the weapon needs at least 1 point.
					if (weapon.IsChildOf( from.Backpack ) && m_LesserDetriment.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 1)
					{
						if (weapon.Attributes.WeaponDamage < 50)
						{
							from.FixedParticles( 0x37C4, 1, 8, 0x26BC, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 0x251E, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 0x26AF, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.Attributes.WeaponDamage += 1; 
							weapon.MasterPiecePoints -= 1;
							from.SendMessage("Your weapon will now do more damage" );
							m_LesserDetriment.Consume();
							// Holds the damage bonus at 50 or below; a weapon at 49 ends at
							// exactly 50.
							if (weapon.Attributes.WeaponDamage > 50 )
							{
								weapon.Attributes.WeaponDamage = 50;
							}
						}
						else
						{
							from.SendMessage("That item has reached the maximum damage increase allowed" );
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
		/// Version 0 is written after the base data, and Deserialize reads it back in the same
		/// order.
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
