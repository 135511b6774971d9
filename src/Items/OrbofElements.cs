/*
 * An orb that gets one of six damage types at random when it is created, with a hue that matches
 * the type, and saves that choice. Used on a weapon that has at least 10 masterpiece points, it
 * replaces the weapon's whole elemental damage split with 100 of its own type. GetDmgString turns
 * the stored index into a name for both the tooltip and the confirmation message. WeaponTarget
 * reads the orb's index at the moment the weapon is picked.
 */
using System;
using Server;
using Server.Items;
using Server.Network;
using Server.Gumps;
using Server.Targeting;

namespace Server.Items
{
	public class OrbOfElements : Item
	{
		/// <summary>
		/// Damage type index from 0 to 5: Physical, Fire, Cold, Poison, Energy, Chaos, in the same
		/// order that GetDmgString and OnTarget use.
		/// </summary>
		public int dmg1;

		[Constructable]
		public OrbOfElements() : base( 0xE23 )
		{
			Name = "Orb of Elements";
			Weight = 1.0;
			// Utility.Random(6) returns 0 to 5, so one case always runs and the hue always matches
			// the type; for example, a roll of 3 gives Poison with hue 75.
			switch ( Utility.Random( 6 ) )
			{
				case 0: dmg1 = 0; Hue = 996; break;
				case 1: dmg1 = 1; Hue = 1359; break;
				case 2: dmg1 = 2; Hue = 1153; break;
				case 3: dmg1 = 3; Hue = 75; break;
				case 4: dmg1 = 4; Hue = 326; break;
				case 5: dmg1 = 5; Hue = 32; break;
			}
		}
		/// <summary>
		/// Writes the name for dmg1 into prop1. If dmg1 is outside 0 to 5, prop1 keeps the value
		/// the caller passed in.
		/// </summary>
		private void GetDmgString( ref string prop1 )
		{
			switch ( dmg1 )
			{
				case 0: prop1 = "Physical"; break;
				case 1: prop1 = "Fire"; break;
				case 2: prop1 = "Cold"; break;
				case 3: prop1 = "Poison"; break;
				case 4: prop1 = "Energy"; break; 
				case 5: prop1 = "Chaos"; break;
			}
		}
		public OrbOfElements( Serial serial ) : base( serial )
		{
		}
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			string prop1 = "a";
			GetDmgString( ref prop1);
            list.Add( 1060658, "Masterpiece Bonus to Damage \t{0}", "100% " + prop1 + " (10 Points)" );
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
			// dmg1 is written after the version, and Deserialize reads the two back in the same
			// order.
			writer.Write( dmg1 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			dmg1 = reader.ReadInt();
		}

		private class WeaponTarget : Target
		{
			private OrbOfElements m_OrbOfElements;

			public WeaponTarget( OrbOfElements powder ) : base(2, false, TargetFlags.None)
			{
				m_OrbOfElements = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					if ( weapon.IsChildOf( from.Backpack ) && m_OrbOfElements.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 10 )
					{
						// All six types are zeroed first, so the single 100 set below is the whole
						// split; a weapon at 50 Physical and 50 Fire, hit with a Cold orb, ends at
						// 100 Cold only.
						weapon.AosElementDamages.Physical = 0;
						weapon.AosElementDamages.Fire = 0;
						weapon.AosElementDamages.Cold = 0;
						weapon.AosElementDamages.Poison = 0;
						weapon.AosElementDamages.Energy = 0;
						weapon.AosElementDamages.Chaos = 0;
						switch ( m_OrbOfElements.dmg1 )
						{
							case 0: weapon.AosElementDamages.Physical = 100; break;
							case 1: weapon.AosElementDamages.Fire = 100; break;
							case 2: weapon.AosElementDamages.Cold = 100; break;
							case 3: weapon.AosElementDamages.Poison = 100; break;
							case 4: weapon.AosElementDamages.Energy = 100; break;
							case 5: weapon.AosElementDamages.Chaos = 100; break;
						}
						from.FixedParticles( 0x573D, 1, 8, 9916, 90, 3, EffectLayer.None );
						from.FixedParticles( 0x573D, 1, 8, 9502, 90, 4, EffectLayer.None );                
						from.PlaySound(0x1F8);
						from.FixedParticles( 0x3982, 1, 17, 9903, 90, 4, EffectLayer.None );
						from.PlaySound(0x244);
						// There is no limit check, so another orb rewrites the split again and
						// takes another 10 points.
						weapon.MasterPiecePoints -= 10;
						string prop1="a";
						m_OrbOfElements.GetDmgString( ref prop1);
						from.SendMessage( "Your weapon will now inflict " + prop1 + " damage" );
						m_OrbOfElements.Consume();
					}
					else if (weapon.MasterPiecePoints <= 9) 
					{
						// Sent only at 9 points or fewer; if the points suffice but an item is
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
