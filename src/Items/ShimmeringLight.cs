/*
 * A stackable item that spends 1 MasterPiecePoint to turn on a weapon's NightSight attribute.
 * Double-clicking opens a cursor. The nested WeaponTarget then checks the chosen weapon, sets
 * NightSight to 1 and consumes the item. Unlike the numeric bonuses, the attribute is a flag, so
 * nothing is spent when it is already non-zero, and no clamp is needed.
 */
using Server;
using Server.Targeting;
using Server.Items;
using Server.Targets;
using Server.Mobiles;

namespace Server.Items
{
	public class ShimmeringLight : Item
	{
		[Constructable]
		public ShimmeringLight() : this( 1 )
		{
		}
		
		[Constructable]
		public ShimmeringLight( int amount ) : base( 3981 )
		{
			Hue = 53;
			Name = "Shimmering Light";
 			Weight = 1;
			Stackable = true;
			Amount = amount;
		}

		public ShimmeringLight( Serial serial ) : base( serial )
		{
		}
		
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "Nightsight (1 Point)" ); // ~1_val~: ~2_val~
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
			private ShimmeringLight m_ShimmeringLight;
			
			public WeaponTarget( ShimmeringLight powder ) : base( 2, false, TargetFlags.None )
			{
				m_ShimmeringLight = powder;
			}
		
			protected override void OnTarget( Mobile from, object targeted )
			{							
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// The weapon and this stack must both still be in the backpack, and the weapon
					// needs at least 1 point.
					if (weapon.IsChildOf( from.Backpack ) && m_ShimmeringLight.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 1)
					{
						// Only a weapon with NightSight at 0 is changed; any other value sends the
						// message below and spends nothing.
						if (weapon.Attributes.NightSight == 0)
						{
							from.FixedParticles( 0x37C4, 1, 8, 0x26BC, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 0x251E, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 0x26AF, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.Attributes.NightSight = 1; 
							weapon.MasterPiecePoints -= 1;
							from.SendMessage("Your weapon expells an aura of light" );
							m_ShimmeringLight.Consume();
						}
						else
						{
							from.SendMessage("It would serve no purpose to increase this property" );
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
		/// Version 0 follows the base data and is read back by Deserialize in the same order.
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
