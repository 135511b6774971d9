/*
 * A stackable consumable that adds 1 to a ranged weapon's Velocity for 1 masterpiece point.
 * Double-clicking it in the backpack opens a WeaponTarget cursor bound to this stack. On the
 * picked weapon, the cursor accepts only ranged weapons in the backpack that have a point left. It
 * refuses the change when the weapon already carries another direct-hit effect or Velocity has
 * reached its cap. Only a version number is saved beyond the base item data.
 */
using Server;
using Server.Items;
using Server.Network;
using Server.Gumps;
using Server.Targeting;

namespace Server.Items
{
	public class VelocitysMark : Item
	{
		[Constructable]
		public VelocitysMark() : this( 1 )
		{
		}

		[Constructable]
		public VelocitysMark( int amount ) : base( 0xF43 )
		{
			Hue = 1154;
			Name = "Velocity's Mark";
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public VelocitysMark( Serial serial ) : base( serial )
		{
		}

        public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
            list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Velocity (1 Point)" );
		}

		public override void OnDoubleClick( Mobile from )
		{
			if ( !IsChildOf( from.Backpack ) )
			{
				from.SendLocalizedMessage( 1060640 ); // The item must be in your backpack to use it.
			}
			else
			{				
				from.Target = new WeaponTarget( this );

				from.SendMessage( "Empower which weapon?" );
			}
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}

		private class WeaponTarget : Target
		{
			private VelocitysMark m_VelocitysMark;

			public WeaponTarget( VelocitysMark powder ) : base(2, false, TargetFlags.None)
			{
				m_VelocitysMark = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				// Only BaseRanged targets qualify; melee weapons and other objects get the message
				// at the end.
				if ( targeted is BaseRanged )
				{
					BaseRanged weapon = (BaseRanged)targeted;
					
					// A single point is enough; each use takes exactly one.
					if ( weapon.IsChildOf( from.Backpack ) && m_VelocitysMark.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 1 )
					{
						// Velocity rises while it is below 50, so it peaks at 50. HitLightning,
						// HitFireball, HitHarm and HitMagicArrow must all be zero or less, which
						// keeps one direct-hit effect per weapon.
						if (weapon.WeaponAttributes.Velocity < 50 && weapon.WeaponAttributes.HitLightning <= 0 && weapon.WeaponAttributes.HitFireball <= 0 && weapon.WeaponAttributes.HitHarm <= 0 && weapon.WeaponAttributes.HitMagicArrow <=0)
						{
							from.FixedParticles( 0x573D, 1, 8, 9916, 90, 3, EffectLayer.None );
							from.FixedParticles( 0x573D, 1, 8, 9502, 90, 4, EffectLayer.None );                
							from.PlaySound(0x1F8);
							from.FixedParticles( 0x3982, 1, 17, 9903, 90, 4, EffectLayer.None );
							from.PlaySound(0x244);
							weapon.WeaponAttributes.Velocity += 1;
							weapon.MasterPiecePoints -= 1;
							from.SendMessage( "Your arrows/bolts gain the power of speed to inflict extra damage" );
							m_VelocitysMark.Consume();
						}
						else if (weapon.WeaponAttributes.HitLightning >= 1 ||  weapon.WeaponAttributes.HitFireball >= 1 || weapon.WeaponAttributes.HitHarm >= 1 || weapon.WeaponAttributes.HitMagicArrow >= 1)
						{
							// Reached when any of the four direct-hit effects is present.
							// Otherwise the refusal came from the cap, and the message below is
							// sent.
							from.SendMessage( "Your weapon can only contain one type of direct hit spell" );
						}
						else
						{
							from.SendMessage( "That item has reached the maximum velocity allowed" );
						}
					}
					else if (weapon.MasterPiecePoints <= 0) 
					{
						// Sent only when points are zero or negative; if a point is available but
						// an item is outside the backpack, nothing is sent.
						from.SendMessage( "You either don't have enough points or the item is not a Masterpiece" );
					}
				}
				else
				{
					from.SendMessage( "This either cannot be empowered or is not a ranged weapon" );
				}
			}
		}
	}
}
