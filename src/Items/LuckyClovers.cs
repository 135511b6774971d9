/*
 * A stackable item that spends 1 MasterPiecePoint to add 2 Luck to a weapon, capped at 200.
 * Double-clicking opens a cursor; the nested WeaponTarget keeps the originating stack and, when a
 * weapon is chosen, checks points and locations, raises Luck and consumes the clovers.
 * GetProperties shows the cost and gain in the tooltip.
 */
using Server;
using Server.Targeting;
using Server.Items;
using Server.Targets;
using Server.Mobiles;

namespace Server.Items
{
	public class LuckyClovers : Item
	{
		[Constructable]
		public LuckyClovers() : this( 1 )
		{
		}
		
		[Constructable]
		public LuckyClovers( int amount ) : base( 3184 )
		{
			Hue = 71;
			Name = "Lucky Clovers";
 			Weight = 1;
			Stackable = true;
			Amount = amount;
		}

		public LuckyClovers( Serial serial ) : base( serial )
		{
		}
		
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", "+2 Luck Increase (1 Point)" ); // ~1_val~: ~2_val~
		}
		
		public override void OnDoubleClick( Mobile from )
		{
			// The clovers must be inside the user's backpack before a cursor is opened.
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
			private LuckyClovers m_LuckyClovers;
			
			public WeaponTarget( LuckyClovers powder ) : base( 2, false, TargetFlags.None )
			{
				m_LuckyClovers = powder;
			}
		
			protected override void OnTarget( Mobile from, object targeted )
			{							
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// All three conditions are checked at target time, since items can move while
					// the cursor is open.
					if (weapon.IsChildOf( from.Backpack ) && m_LuckyClovers.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 1)
					{
						// The cap is tested before the +2, so 199 still qualifies.
						if (weapon.Attributes.Luck < 200)
						{
							from.FixedParticles( 0x37C4, 1, 8, 0x26BC, 90, 3, EffectLayer.Head );
							from.FixedParticles( 0x37C4, 1, 8, 0x251E, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x210 );
							from.FixedParticles( 0x373A, 1, 17, 0x26AF, 90, 4, EffectLayer.Head );
							from.PlaySound( 0x244 );
							weapon.Attributes.Luck += 2; 
							weapon.MasterPiecePoints -= 1;
							from.SendMessage("Your weapon feels luckier now" );
							m_LuckyClovers.Consume();
							// Continuing the 199 case: 199 + 2 = 201, which becomes 200.
							if (weapon.Attributes.Luck > 200 )
							{
								weapon.Attributes.Luck = 200;
							}
						}
						else
						{
							from.SendMessage("That item has reached the maximum luck allowed" );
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
		/// Writes version 0; the ReadInt in Deserialize must stay paired with this write.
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
