/*
 * Spends 15 of a masterpiece weapon's points on physical, fire and energy area hit values.
 * Double-clicking the item while it sits in the backpack gives the player a WeaponTarget that
 * holds it. That target's OnTarget rechecks where both items are and how many points the weapon
 * has, then writes the area values, deducts the points and consumes the item. Only a version
 * number is saved, since the item keeps no state of its own.
 */
using Server.Network;
using Server.Targeting;
using Server.Spells;
using Server.Spells.Fifth;
using Server.Spells.Sixth;
using Server.Spells.Seventh;
using Server.Spells.Necromancy;
using Server.Spells.Chivalry;
using Server.Spells.Ninjitsu;
using Server.Spells.Bushido;
using Server.Spells.Spellweaving;
using Server.Mobiles;
using Server.Engines.Craft;
using Server.Spells.Mysticism;
using Server.Misc;


namespace Server.Items
{
	public class DesertQuake : Item
	{
		[Constructable]
		public DesertQuake() : base( 0x2AE9 )
		{
			Hue = 2101;
			Name = "Desert Quake";
			Weight = 1.0;
		}

		public DesertQuake( Serial serial ) : base( serial )
		{
		}

		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );

			list.Add( 1060658, "Masterpiece Bonus \t{0}" , "Adds Physical, Fire and Energy area hit spells (15 Points)"  );
		}


		public override void OnDoubleClick( Mobile from )
		{
			if ( IsChildOf( from.Backpack ) )
			{
				from.Target = new WeaponTarget( this );
				from.SendMessage( "Empower which weapon?" );
			}
			else
			{
				from.SendLocalizedMessage( 1060640 ); // The item must be in your backpack to use it.
			}
		}

		private class WeaponTarget : Target
		{
			private DesertQuake m_DesertQuake;

			/// <summary>
			/// The range is 2 and ground is not allowed. OnTarget rechecks the stored item and
			/// consumes it.
			/// </summary>
			public WeaponTarget( DesertQuake powder ) : base( 2, false, TargetFlags.None )
			{
				m_DesertQuake = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{

				if (targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;

					// Both locations are checked again because either item can be moved before the
					// pick. A weapon with 20 points passes and keeps 5.
					if (weapon.IsChildOf(from.Backpack) && m_DesertQuake.IsChildOf(from.Backpack) && weapon.MasterPiecePoints >= 15)
					{
                        // Refused only when all three values are already applied.
                        if (weapon.WeaponAttributes.HitPhysicalArea !=100 || weapon.WeaponAttributes.HitFireArea != 60 || weapon.WeaponAttributes.HitEnergyArea != 20)
                        {
                            from.FixedParticles(0x37C4, 1, 8, 0x26BC, 90, 3, 0);
                            from.FixedParticles(0x37C4, 1, 8, 0x251E, 90, 4, 0);
                            from.PlaySound(0x210);

                            from.FixedParticles(0x373A, 1, 17, 0x26AF, 90, 4, 0);
                            from.PlaySound(0x244);

                            // Poison and cold area are zeroed as well. A weapon at 100/50/20 with
                            // poison 30 ends at 100/60/20 with poison and cold at 0.
                            weapon.WeaponAttributes.HitPhysicalArea = 100;
                            weapon.WeaponAttributes.HitFireArea = 60;
                            weapon.WeaponAttributes.HitEnergyArea = 20;
                            weapon.WeaponAttributes.HitPoisonArea = 0;
                            weapon.WeaponAttributes.HitColdArea = 0;

                            weapon.MasterPiecePoints -= 15;

                            from.SendMessage("Your weapon shakes with the power of an Earthquake");

                            m_DesertQuake.Consume();
                        }
                        else
                        {
                            from.SendMessage("Your weapon could not withstand anymore Earthquake power without shattering");
                        }
					}
					else
					{
						// Only a shortfall of points is reported. A weapon with 15 or more points
						// that fails a backpack check gets no reply.
						if (weapon.MasterPiecePoints <= 14)
						{
							from.SendMessage("You either don't have enough points or the item is not a Masterpiece");
						}
					}
				}
				else
				{
					from.SendMessage("That cannot be empowered");
				}
			}
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Deserialize reads this int back, so new fields must follow it in both methods.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
