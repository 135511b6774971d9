/*
 * Rolls one of seven slayer kinds when the totem is created and shows that kind in its property
 * list. Double-clicking it from the backpack lets the player target a weapon. If the weapon has at
 * least 15 masterpiece points, it gets that kind as its second slayer, 15 points are spent and the
 * totem is consumed.
 */
using System;
using Server.Network;
using Server.Prompts;
using Server.Items;
using Server.Targeting;

namespace Server.Items
{
	public class TotemOfExtinction : Item
	{
		/// <summary>
		/// Index 0 to 6, read by GetDmgString and by OnTarget. Both switches must keep the same
		/// order: for example, 3 shows as Daemon and grants Exorcism.
		/// </summary>
		public int dmg1;

		[Constructable]
		public TotemOfExtinction() : base( 0x2203 )
		{
			Name = "Totem Of Extinction";
			Hue = 1324;
			Weight = 1.0;

			// Each of the seven indices is equally likely, and the rolled value is stored
			// unchanged.
			switch ( Utility.Random( 7 ) )
			{
				case 0: dmg1 = 0; break;
				case 1: dmg1 = 1; break;
				case 2: dmg1 = 2; break;
				case 3: dmg1 = 3; break;
				case 4: dmg1 = 4; break;
				case 5: dmg1 = 5; break;
				case 6: dmg1 = 6; break;
			}
		}

		/// <summary>
		/// Sets prop1 only for indices 0 to 6; any other value leaves the caller's default in
		/// place.
		/// </summary>
		private void GetDmgString( ref string prop1 )
		{
			switch ( dmg1 )
			{
				case 0: prop1 = "Undead"; break;
				case 1: prop1 = "Fey"; break;
				case 2: prop1 = "Elemental"; break;
				case 3: prop1 = "Daemon"; break;
				case 4: prop1 = "Arachnid"; break;
				case 5: prop1 = "Reptile"; break;
				case 6: prop1 = "Repond"; break;
			}
		}

		public TotemOfExtinction( Serial serial ) : base( serial )
		{
		}

		public override void GetProperties( ObjectPropertyList list ) 
		{
			base.GetProperties( list );

			string prop1 = "a";
			GetDmgString( ref prop1 );
			list.Add( 1060658, "Masterpiece Bonus \t{0}", prop1 + " Slayer (15 Points)" );
		}

		public override void OnDoubleClick( Mobile from )
		{
			if(!IsChildOf(from.Backpack))
			{
				from.SendLocalizedMessage( 1060640 ); // The item must be in your backpack to use it.
			}
			else
			{
				from.Target = new WeaponTarget(this);
				from.SendMessage("Empower which weapon?");
			}
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Deserialize reads these two ints in this order, so new fields go after dmg1 with a
			// higher version number.
			writer.Write( (int) 0 ); // version
			writer.Write( (int) dmg1 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			dmg1 = reader.ReadInt();
		}

		private class WeaponTarget : Target
		{
			private TotemOfExtinction m_TotemOfExtinction;

			/// <summary>
			/// The totem is kept so OnTarget can read its index and consume it.
			/// </summary>
			public WeaponTarget( TotemOfExtinction powder ) : base( 2, false, TargetFlags.None )
			{
				m_TotemOfExtinction = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon targ = (BaseWeapon)targeted;
					// Both items are checked again because either may have moved while the cursor
					// was up. Example: a weapon with 20 points passes and keeps 5 afterwards.
					if ( targ.IsChildOf( from.Backpack ) && m_TotemOfExtinction.IsChildOf( from.Backpack ) && targ.MasterPiecePoints >= 15 )
					{
						switch ( m_TotemOfExtinction.dmg1 )
						{
							case 0: targ.Slayer2 = SlayerName.Silver; break;
							case 1: targ.Slayer2 = SlayerName.Fey; break;
							case 2: targ.Slayer2 = SlayerName.ElementalBan; break;
							case 3: targ.Slayer2 = SlayerName.Exorcism; break;
							case 4: targ.Slayer2 = SlayerName.ArachnidDoom; break;
							case 5: targ.Slayer2 = SlayerName.ReptilianDeath; break;
							case 6: targ.Slayer2 = SlayerName.Repond; break;
						}
						
						from.FixedParticles( 0x37C4, 1, 8, 9916, 90, 3, EffectLayer.Head );
						from.FixedParticles( 0x37C4, 1, 8, 9502, 90, 4, EffectLayer.Head );
						from.PlaySound( 0x210 );
						from.FixedParticles( 0x373A, 1, 17, 9903, 90, 4, EffectLayer.Head );
						from.PlaySound( 0x244 );

						targ.MasterPiecePoints -= 15;

						string prop1 = "a";
						m_TotemOfExtinction.GetDmgString( ref prop1 );
						from.SendMessage("Your weapon now has the ability to slay " + prop1);

						// Removes the totem, so one totem empowers one weapon.
						m_TotemOfExtinction.Consume();
					}
					else if ( targ.MasterPiecePoints <= 14 )
					{
						from.SendMessage("You either don't have enough points or the item is not a Masterpiece");
					}
				}
				else
				{
					from.SendMessage("That cannot be empowered");
				}
			}
		}
	}
}
