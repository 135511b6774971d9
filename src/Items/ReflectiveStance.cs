/*
 * A stackable consumable that adds 1 to a weapon's ReflectPhysical for 2 masterpiece points.
 * Double-clicking it in the backpack opens a WeaponTarget cursor bound to this stack. On the
 * picked weapon, the cursor checks that both items are still in the backpack and that enough
 * points are left. It then raises the attribute up to its cap and consumes one unit. Only a
 * version number is saved beyond the base item data.
 */
using Server;
using Server.Items;
using Server.Network;
using Server.Gumps;
using Server.Targeting;

namespace Server.Items
{
	public class ReflectiveStance : Item
	{
		[Constructable]
		public ReflectiveStance() : this( 1 )
		{
		}

		[Constructable]
		public ReflectiveStance( int amount ) : base( 0xF79 )
		{
			Hue = 236;
			Name = "Reflective Stance";
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public ReflectiveStance( Serial serial ) : base( serial )
		{
		}

        public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Reflect Physical Damage (2 Points)" );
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
			private ReflectiveStance m_ReflectiveStance;

			public WeaponTarget( ReflectiveStance powder ) : base(2, false, TargetFlags.None)
			{
				m_ReflectiveStance = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// The weapon needs at least 2 points; a weapon with 5 points allows two uses
					// and keeps 1.
					if ( weapon.IsChildOf( from.Backpack ) && m_ReflectiveStance.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 2 )
					{
						// The increase is applied while ReflectPhysical is below 15, so 15 is its
						// peak: 14 becomes 15, and 15 is refused.
						if (weapon.Attributes.ReflectPhysical < 15)
						{
							from.FixedParticles( 0x573D, 1, 8, 9916, 90, 3, EffectLayer.None );
							from.FixedParticles( 0x573D, 1, 8, 9502, 90, 4, EffectLayer.None );                
							from.PlaySound(0x1F8);
							from.FixedParticles( 0x3982, 1, 17, 9903, 90, 4, EffectLayer.None );
							from.PlaySound(0x244);
							weapon.Attributes.ReflectPhysical += 1;
							weapon.MasterPiecePoints -= 2;
							from.SendMessage( "Your weapon gains the power to reflect physical damage" );
							// One unit is taken per success; the stack is untouched when the cap
							// refuses the change.
							m_ReflectiveStance.Consume();
						}
						else
						{
							from.SendMessage( "That item has reached the maximum reflect physical damage allowed" );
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
