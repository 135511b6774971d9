/*
 * A stackable consumable that raises a weapon's BonusHits by one for 10 masterpiece points.
 * Double-clicking it from the backpack only hands the player a WeaponTarget cursor. That cursor
 * keeps a reference to this stack and does every check and change once a target is picked. Nothing
 * but a version number is saved beyond the base item data.
 */
using Server;
using Server.Items;
using Server.Network;
using Server.Gumps;
using Server.Targeting;

namespace Server.Items
{
	public class HealthyPearls : Item
	{
		[Constructable]
		public HealthyPearls() : this( 1 )
		{
		}

		[Constructable]
		public HealthyPearls( int amount ) : base( 0x172C )
		{
			Hue = 1153;
			Name = "Healthy Pearls";
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		public HealthyPearls( Serial serial ) : base( serial )
		{
		}

        public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Health Increase (10 Points)" );
		}

		public override void OnDoubleClick( Mobile from )
		{
			// The backpack rule is checked here and again in OnTarget, because the stack can be
			// moved while the cursor is open.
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
			private HealthyPearls m_HealthyPearls;

			/// <summary>
			/// Range 2 with no ground targeting. The stack reference is kept so OnTarget can
			/// re-check where it is and consume it.
			/// </summary>
			public WeaponTarget( HealthyPearls powder ) : base(2, false, TargetFlags.None)
			{
				m_HealthyPearls = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// Both items must still be in the backpack, and the weapon must hold at least
					// 10 points; a weapon with 12 points keeps 2 after one use.
					if ( weapon.IsChildOf( from.Backpack ) && m_HealthyPearls.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 10 )
					{
						// The bonus can rise while it is below 10, so 10 is its peak through this
						// item: at 9 it becomes 10, and at 10 the player is told the maximum is
						// reached.
						if (weapon.Attributes.BonusHits < 10)
						{
							from.FixedParticles( 0x573D, 1, 8, 9916, 90, 3, EffectLayer.None );
							from.FixedParticles( 0x573D, 1, 8, 9502, 90, 4, EffectLayer.None );                
							from.PlaySound(0x1F8);
							from.FixedParticles( 0x3982, 1, 17, 9903, 90, 4, EffectLayer.None );
							from.PlaySound(0x244);
							weapon.Attributes.BonusHits += 1;
							weapon.MasterPiecePoints -= 10;
							from.SendMessage( "Your weapon increases your health" );
							// Consume takes one unit from the stack, so a stack of 3 gives three
							// uses.
							m_HealthyPearls.Consume();
							if (weapon.Attributes.BonusHits > 10)
							{
								weapon.Attributes.BonusHits = 10;
							}
						}
						else
						{
							from.SendMessage( "That item has reached the maximum health increase allowed" );
						}
					}
					else if (weapon.MasterPiecePoints <= 9) 
					{
						// Sent only when the weapon has 9 points or fewer; if the points suffice
						// but either item has left the backpack, no message is sent.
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
