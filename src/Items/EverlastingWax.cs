/*
 * Lets a player spend one masterpiece point to raise a weapon's self repair to 10. Double-clicking
 * the wax in the backpack starts a WeaponTarget that holds it. The target's OnTarget rechecks both
 * locations and the points, applies the value, deducts the point and consumes the wax. Any refused
 * attempt leaves both the weapon and the wax unchanged.
 */
using Server.Targeting;

namespace Server.Items
{
	public class EverlastingWax : Item
	{
		[Constructable]
		public EverlastingWax() : this(1)
		{
		}

		[Constructable]
		public EverlastingWax( int amount ) : base( 0x1422 )
		{
			Hue = 1159;
			Name = "Everlasting Wax";
			Weight = 1.0;
			Stackable = true;
            Amount = amount;
		}

		public EverlastingWax( Serial serial ) : base( serial )
		{
		}


		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );

			list.Add( 1060658, "Masterpiece Bonus \t{0}", "Adds 10 Self Repair (1 Point)" );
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
			private EverlastingWax m_EverlastingWax;

			/// <summary>
			/// The range is 2 and ground is not allowed. The stored wax is what OnTarget rechecks
			/// and consumes.
			/// </summary>
			public WeaponTarget( EverlastingWax powder ) : base( 2, false, TargetFlags.None )
			{
				m_EverlastingWax = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{

				if (targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;

					// The backpack checks repeat because either item may have moved since the
					// double-click. A weapon with 1 point passes and ends at 0.
					if (weapon.IsChildOf(from.Backpack) && m_EverlastingWax.IsChildOf(from.Backpack) && weapon.MasterPiecePoints >= 1)
					{
                        // Any value of 9 or lower becomes 10, so 4 becomes 10. At 10 or more
                        // nothing changes and the wax is kept.
                        if (weapon.WeaponAttributes.SelfRepair <= 9)
                        {
                            from.FixedParticles(0x37C4, 1, 8, 0x26BC, 90, 3, 0);
                            from.FixedParticles(0x37C4, 1, 8, 0x251E, 90, 4, 0);
                            from.PlaySound(0x210);

                            from.FixedParticles(0x373A, 1, 17, 0x26AF, 90, 4, 0);
                            from.PlaySound(0x244);

                            weapon.WeaponAttributes.SelfRepair = 10;

                            weapon.MasterPiecePoints -= 1;

                            from.SendMessage("Your weapon's strength shall cause it never to break!");

                            m_EverlastingWax.Consume();
                        }
                        else
                        {
                            from.SendMessage("It would serve no purpose to increase this property");
                        }

                    }
                    else
					{
						// Only a lack of points is reported. A weapon with points that fails a
						// backpack check gets no message.
						if (weapon.MasterPiecePoints <= 0)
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

			// Deserialize reads this int back in the same order.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
