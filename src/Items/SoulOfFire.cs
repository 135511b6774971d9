/*
 * A stackable item that spends 2 of a weapon's MasterPiecePoints to raise its ResistFireBonus by
 * 1, up to 10. OnDoubleClick only opens a cursor. The nested WeaponTarget checks the chosen
 * weapon, applies the bonus, takes the points and then consumes the stack. GetProperties describes
 * the 2-point cost in the tooltip.
 */
using Server;
using Server.Targeting;
using Server.Items;
using Server.Targets;
using Server.Mobiles;

namespace Server.Items
{
	public class SoulOfFire : Item
	{
		[Constructable]
		public SoulOfFire() : this( 1 )
		{
		}
		
		[Constructable]
		public SoulOfFire( int amount ) : base( 3965 )
		{
			Hue = 1359;
			Name = "Soul Of Fire";
 			Weight = 1;
			Stackable = true;
			Amount = amount;
		}

		public SoulOfFire( Serial serial ) : base( serial )
		{
		}
		
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Fire Resist (2 Points)" ); // ~1_val~: ~2_val~
		}
		
		public override void OnDoubleClick( Mobile from )
		{
			// The stack must be inside the user's backpack; otherwise a localized message is sent
			// and no cursor opens.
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
			private SoulOfFire m_SoulOfFire;
			
			public WeaponTarget( SoulOfFire powder ) : base( 2, false, TargetFlags.None )
			{
				m_SoulOfFire = powder;
			}
		
			protected override void OnTarget( Mobile from, object targeted )
			{							
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// This item needs 2 points, so a weapon with only 1 point is rejected here.
					if (weapon.IsChildOf( from.Backpack ) && m_SoulOfFire.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 2 )
					{
						if (weapon.WeaponAttributes.ResistFireBonus < 10)
						{
							from.FixedParticles( 0x37C4, 1, 8, 0x26BC, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 0x251E, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 0x26AF, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.WeaponAttributes.ResistFireBonus += 1; 
							weapon.MasterPiecePoints -= 2;
							from.SendMessage("Your weapon makes you more resistant to fire" );
							m_SoulOfFire.Consume();
							// Keeps the resist bonus at most 10; from 9 a use yields 10.
							if (weapon.WeaponAttributes.ResistFireBonus > 10 )
							{
								weapon.WeaponAttributes.ResistFireBonus = 10;
							}
						}
						else
						{
							from.SendMessage("That item has reached the maximum fire resist allowed" );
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
		/// Writes version 0 after base data; Deserialize reads the same int.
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
