/*
 * A stackable powder that spends 1 MasterPiecePoint to add 2 to a weapon's WeaponDamage attribute,
 * capped at 50. Double-clicking the stack only opens a cursor; the nested WeaponTarget does the
 * checks, applies the bonus and consumes the powder when a weapon is chosen. The tooltip line from
 * GetProperties states the same cost and gain.
 */
using Server;
using Server.Targeting;
using Server.Items;
using Server.Targets;
using Server.Mobiles;

namespace Server.Items
{
	public class GreaterDetriment : Item
	{
		[Constructable]
		public GreaterDetriment() : this( 1 )
		{
		}
		
		[Constructable]
		public GreaterDetriment( int amount ) : base( 9912 )
		{
			Hue = 1001;
			Name = "Powder of Greater Detriment";
 			Weight = 1;
			Stackable = true;
			Amount = amount;
		}

		public GreaterDetriment( Serial serial ) : base( serial )
		{
		}
		
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+2 Damage Increase (1 Point)" ); // ~1_val~: ~2_val~
		}
		
		public override void OnDoubleClick( Mobile from )
		{
			// Use requires the powder to be inside the user's backpack; otherwise only a localized
			// message is sent.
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
			private GreaterDetriment m_GreaterDetriment;
			
			public WeaponTarget( GreaterDetriment powder ) : base( 2, false, TargetFlags.None )
			{
				m_GreaterDetriment = powder;
			}
		
			protected override void OnTarget( Mobile from, object targeted )
			{							
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// Points, weapon location and powder location are all checked when the target
					// is chosen, not when the cursor opens.
					if (weapon.IsChildOf( from.Backpack ) && m_GreaterDetriment.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 1)
					{
						// The test runs before the +2, so a value of 49 passes.
						if (weapon.Attributes.WeaponDamage < 50)
						{
							from.FixedParticles( 0x37C4, 1, 8, 0x26BC, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 0x251E, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 0x26AF, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.Attributes.WeaponDamage += 2; 
							weapon.MasterPiecePoints -= 1;
							from.SendMessage("Your weapon will now do more damage" );
							m_GreaterDetriment.Consume();
							// Continuing the 49 case: 49 + 2 = 51, which is pulled back to 50.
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
		/// Stores version 0 after the base fields, matching the single ReadInt in Deserialize.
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
