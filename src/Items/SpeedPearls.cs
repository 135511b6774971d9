/*
 * A stackable consumable that adds 1 to a weapon's WeaponSpeed attribute for 2 masterpiece points.
 * Double-clicking it in the backpack opens a WeaponTarget cursor bound to this stack. When the
 * player picks a weapon, the cursor checks both locations and the points, then raises the
 * attribute below its cap and consumes one unit. Only a version number is saved beyond the base
 * item data.
 */
using Server;
using Server.Items;
using Server.Network;
using Server.Gumps;
using Server.Targeting;

namespace Server.Items
{
	public class SpeedPearls : Item
	{
		[Constructable]
		public SpeedPearls() : this( 1 )
		{
		}

		[Constructable]
		public SpeedPearls( int amount ) : base( 0x172C )
		{
			Hue = 32;
			Name = "Pearls of Speed";
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public SpeedPearls( Serial serial ) : base( serial )
		{
		}

        public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Swing Speed Increase (2 points)" );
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
			private SpeedPearls m_SpeedPearls;

			public WeaponTarget( SpeedPearls powder ) : base(2, false, TargetFlags.None)
			{
				m_SpeedPearls = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// The weapon needs at least 2 points; a weapon with 3 points keeps 1 after one
					// use.
					if ( weapon.IsChildOf( from.Backpack ) && m_SpeedPearls.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 2 )
					{		
						// The increase is applied while WeaponSpeed is below 50, so it reaches 50
						// at most: 49 becomes 50, and 50 is refused.
						if (weapon.Attributes.WeaponSpeed < 50)
						{
							from.FixedParticles( 0x573D, 1, 8, 9916, 90, 3, EffectLayer.None );
							from.FixedParticles( 0x573D, 1, 8, 9502, 90, 4, EffectLayer.None );                
							from.PlaySound(0x1F8);
							from.FixedParticles( 0x3982, 1, 17, 9903, 90, 4, EffectLayer.None );
							from.PlaySound(0x244);
							// The points are taken before the attribute changes, but both steps
							// happen in the same branch, so a refused attempt changes neither.
							weapon.MasterPiecePoints -= 2;
							weapon.Attributes.WeaponSpeed += 1;
							if (weapon.Attributes.WeaponSpeed > 50)
							{
								weapon.Attributes.WeaponSpeed = 50;
							}
							from.SendMessage( "Your weapon becomes faster" );
							// One unit of the stack is removed per successful use.
							m_SpeedPearls.Consume();
						}
						else
						{
							from.SendMessage( "That item has reached the maximum swing speed increase allowed" );
						}
					}
					else if (weapon.MasterPiecePoints <= 1) 
					{
						// Sent only at 1 point or fewer; if the points suffice but an item is
						// outside the backpack, nothing is sent.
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
