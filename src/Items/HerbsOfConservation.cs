/*
 * A stackable consumable that lowers a ranged weapon's ammo cost by one step for 3 masterpiece
 * points. Double-clicking it in the backpack opens a WeaponTarget cursor. That cursor holds this
 * stack and, once a target is picked, checks the weapon type, both locations and the points before
 * changing the attribute and consuming one unit. Only a version number is saved beyond the base
 * item data.
 */
using Server;
using Server.Items;
using Server.Network;
using Server.Gumps;
using Server.Targeting;

namespace Server.Items
{
	public class HerbsOfConservation : Item
	{
		[Constructable]
		public HerbsOfConservation() : this( 1 )
		{
		}

		[Constructable]
		public HerbsOfConservation( int amount ) : base( 0xF88 )
		{
			Hue = 1172;
			Name = "Herbs of Conservation";
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public HerbsOfConservation( Serial serial ) : base( serial )
		{
		}

        public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Lower Ammo Cost (3 Points)" );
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
			private HerbsOfConservation m_HerbsOfConservation;

			public WeaponTarget( HerbsOfConservation powder ) : base(2, false, TargetFlags.None)
			{
				m_HerbsOfConservation = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				// Only BaseRanged targets qualify; melee weapons and other objects get the message
				// at the end.
				if ( targeted is BaseRanged )
				{
					BaseRanged weapon = (BaseRanged)targeted;
					
					// The weapon needs at least 3 points; one use on a bow with 7 points leaves 4.
					if ( weapon.IsChildOf( from.Backpack ) && m_HerbsOfConservation.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 3 )
					{
						// The increase is applied while LowerAmmoCost is below 10, so each use
						// adds 1 and this item takes it as far as 10 (9 becomes 10, then it is
						// refused).
						if (weapon.Attributes.LowerAmmoCost < 10)
						{
							from.FixedParticles( 0x573D, 1, 8, 9916, 90, 3, EffectLayer.None );
							from.FixedParticles( 0x573D, 1, 8, 9502, 90, 4, EffectLayer.None );                
							from.PlaySound(0x1F8);
							from.FixedParticles( 0x3982, 1, 17, 9903, 90, 4, EffectLayer.None );
							from.PlaySound(0x244);
							weapon.Attributes.LowerAmmoCost += 1;
							weapon.MasterPiecePoints -= 3;
							from.SendMessage( "Your weapon will now use less arrows" );
							// One unit is removed per successful use; refusals leave the stack
							// unchanged.
							m_HerbsOfConservation.Consume();
							if (weapon.Attributes.LowerAmmoCost > 15)
							{
								weapon.Attributes.LowerAmmoCost = 15;
							}
						}
						else
						{
							from.SendMessage( "That item has reached the maximum lower ammo cost allowed" );
						}
					}
					else if (weapon.MasterPiecePoints <= 2) 
					{
						// Sent only at 2 points or fewer; if the points suffice but an item is
						// outside the backpack, nothing is sent.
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
