/*
 * A stackable consumable that adds 1 to a weapon's HitHarm for 1 masterpiece point.
 * Double-clicking it in the backpack opens a WeaponTarget cursor bound to this stack. On the
 * picked weapon, the cursor checks the locations and the points, then refuses the change if the
 * weapon already carries another direct-hit effect or HitHarm has reached its cap. Only a version
 * number is saved beyond the base item data.
 */
using Server;
using Server.Items;
using Server.Network;
using Server.Gumps;
using Server.Targeting;

namespace Server.Items
{
	public class PiercingFrostbite : Item
	{
		[Constructable]
		public PiercingFrostbite() : this( 1 )
		{
		}

		[Constructable]
		public PiercingFrostbite( int amount ) : base( 0xF79 )
		{
			Hue = 1154;
			Name = "Piercing Frostbite";
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public PiercingFrostbite( Serial serial ) : base( serial )
		{
		}

        public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Hit Harm (1 Point)" );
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
			private PiercingFrostbite m_PiercingFrostbite;

			public WeaponTarget( PiercingFrostbite powder ) : base(2, false, TargetFlags.None)
			{
				m_PiercingFrostbite = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// A single point is enough; a weapon with 1 point drops to 0 and can take no
					// further use.
					if ( weapon.IsChildOf( from.Backpack ) && m_PiercingFrostbite.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 1 )
					{
						// HitHarm rises while it is below 50, so it peaks at 50. The weapon must
						// also have no Velocity, HitFireball, HitLightning or HitMagicArrow, which
						// keeps one direct-hit effect per weapon.
						if (weapon.WeaponAttributes.HitHarm < 50 && weapon.WeaponAttributes.Velocity <= 0 && weapon.WeaponAttributes.HitFireball <=0 && weapon.WeaponAttributes.HitLightning <= 0 && weapon.WeaponAttributes.HitMagicArrow <= 0)
						{
							from.FixedParticles( 0x573D, 1, 8, 9916, 90, 3, EffectLayer.None );
							from.FixedParticles( 0x573D, 1, 8, 9502, 90, 4, EffectLayer.None );                
							from.PlaySound(0x1F8);
							from.FixedParticles( 0x3982, 1, 17, 9903, 90, 4, EffectLayer.None );
							from.PlaySound(0x244);
							weapon.WeaponAttributes.HitHarm += 1;
							weapon.MasterPiecePoints -= 1;
							from.SendMessage( "Your weapon gains the power to hit with blistering cold" );
							// One unit is consumed only on success; a refused attempt costs
							// neither points nor pearls.
							m_PiercingFrostbite.Consume();
						}
						else if (weapon.WeaponAttributes.HitFireball >= 1 ||  weapon.WeaponAttributes.HitLightning >= 1 || weapon.WeaponAttributes.HitMagicArrow >= 1)
						{
							// This test looks at HitFireball, HitLightning and HitMagicArrow only;
							// any other refusal, including one caused by Velocity, gets the
							// maximum message below.
							from.SendMessage( "Your weapon can only contain one type of direct hit spell" );
						}
						else
						{
							from.SendMessage( "That item has reached the maximum hit harm allowed" );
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
					from.SendMessage( "That cannot be empowered" );
				}
			}
		}
	}
}
