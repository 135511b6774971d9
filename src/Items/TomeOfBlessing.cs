/*
 * Marks a masterpiece weapon as blessed in exchange for 5 of its points. Double-clicking the tome
 * in the backpack opens a WeaponTarget that holds it. The target's OnTarget rechecks that both
 * items are in the backpack and that the weapon has enough points, then sets the loot type,
 * deducts the points and consumes the tome.
 */
using Server.Targeting;

namespace Server.Items
{
	public class TomeOfBlessing : Item
	{
		[Constructable]
		public TomeOfBlessing() : this(1)
		{
		}

		[Constructable]
		public TomeOfBlessing( int amount ) : base( 0xFBE )
		{
			Hue = 2067;
			Name = "Tome of Blessing";
			Weight = 1.0;
			Stackable = true;
            Amount = amount;
		}

		public TomeOfBlessing( Serial serial ) : base( serial )
		{
		}


		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );

			list.Add( 1060658, "Masterpiece Bonus \t{0}", "Blesses your Weapon (5 Points)" );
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
			private TomeOfBlessing m_TomeOfBlessing;

			/// <summary>
			/// The range is 2 and ground is not allowed. The stored tome is what OnTarget rechecks
			/// and consumes.
			/// </summary>
			public WeaponTarget( TomeOfBlessing powder ) : base( 2, false, TargetFlags.None )
			{
				m_TomeOfBlessing = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{

				if (targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;

					// Five points are required, so a weapon with 7 is left with 2 after the
					// blessing. The backpack checks repeat because either item may have moved
					// since the double-click.
					if (weapon.IsChildOf(from.Backpack) && m_TomeOfBlessing.IsChildOf(from.Backpack) && weapon.MasterPiecePoints >= 5)
					{
                        // A weapon that is already blessed is refused and keeps both its points
                        // and the tome.
                        if (weapon.LootType != LootType.Blessed)
                        {
                            from.FixedParticles(0x37C4, 1, 8, 0x26BC, 90, 3, 0);
                            from.FixedParticles(0x37C4, 1, 8, 0x251E, 90, 4, 0);
                            from.PlaySound(0x210);

                            from.FixedParticles(0x373A, 1, 17, 0x26AF, 90, 4, 0);
                            from.PlaySound(0x244);

                            weapon.LootType = LootType.Blessed;

                            weapon.MasterPiecePoints -= 5;

                            from.SendMessage("Your weapon has been blessed and cannot be stolen or looted");

                            m_TomeOfBlessing.Consume();
                        }
                        else
                        {
                            from.SendMessage("It would serve no purpose to increase this property");
                        }

                    }
                    else
					{
						// Only weapons below 5 points get this reply. One with enough points that
						// fails a backpack check gets none.
						if (weapon.MasterPiecePoints <= 4)
						{
							from.SendMessage("Your masterpiece item must have at least 1 point to use this");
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

			// Deserialize reads this int back, so new fields go after it in both methods.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
