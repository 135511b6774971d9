/*
 * An orb-like item that draws two different damage types at creation and saves them. Used on a
 * weapon with at least 5 masterpiece points, it replaces the weapon's elemental damage split with
 * 50 of each of its two types. The constructor makes the two types differ, and the split only adds
 * up to 100 when they do. GetDmgString names both types for the tooltip and for the confirmation
 * sent from WeaponTarget.
 */
using System;
using Server;
using Server.Items;
using Server.Network;
using Server.Gumps;
using Server.Targeting;

namespace Server.Items
{
	public class ScalesOfBalance : Item
	{
		/// <summary>
		/// Two damage type indexes from 0 to 5, in the order Physical, Fire, Cold, Poison, Energy,
		/// Chaos, shared with GetDmgString and OnTarget.
		/// </summary>
		public int dmg1;
		public int dmg2;

		[Constructable]
		public ScalesOfBalance() : base( 0x1851 )
		{
			Hue = 1160;
			Name = "Scales of Balance";
			Weight = 1.0;
			// Random(6) returns 0 to 5, so dmg1 is always one of the six types.
			switch ( Utility.Random( 6 ) )
			{
				case 0: dmg1 = 0; break;
				case 1: dmg1 = 1; break;
				case 2: dmg1 = 2; break;
				case 3: dmg1 = 3; break;
				case 4: dmg1 = 4; break;
				case 5: dmg1 = 5; break;
			}
			// dmg2 is redrawn up to 100 times until it differs from dmg1. Since five of six rolls
			// are accepted each time, the loop nearly always ends on the first or second pass.
			for (int i=0;i<100;i++)
			{
				switch ( Utility.Random( 6 ) )
				{
					case 0: dmg2 = 0; break;
					case 1: dmg2 = 1; break;
					case 2: dmg2 = 2; break;
					case 3: dmg2 = 3; break;
					case 4: dmg2 = 4; break;
					case 5: dmg2 = 5; break;
				}
				if (dmg1 != dmg2)
				{
					break;
				}
			}
			// This fallback covers the case where all 100 draws matched: it forces Physical and
			// Fire. With equal indexes, the second 50 in OnTarget would overwrite the first and
			// the split would total only 50.
			if (dmg1 == dmg2)
			{
				dmg1 = 0;
				dmg2 = 1;
			}
		}
		/// <summary>
		/// Fills prop1 from dmg1 and prop2 from dmg2 using the same index order. An index outside 0
		/// to 5 leaves that string as the caller passed it.
		/// </summary>
		private void GetDmgString( ref string prop1, ref string prop2 )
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
			switch ( dmg2 )
			{
				case 0: prop2 = "Physical"; break;
				case 1: prop2 = "Fire"; break;
				case 2: prop2 = "Cold"; break;
				case 3: prop2 = "Poison"; break;
				case 4: prop2 = "Energy"; break;
				case 5: prop2 = "Chaos"; break;
			}
		}
		public ScalesOfBalance( Serial serial ) : base( serial )
		{
		}
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			string prop1 = "a";
			string prop2 = "a";
			GetDmgString( ref prop1, ref prop2);
            list.Add( 1060658, "Masterpiece Bonus to Damage \t{0}", "50 " + prop1 + "/50 " + prop2 +" (5 Points)" );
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
			// dmg1 and then dmg2 follow the version, and Deserialize reads them back in the same
			// order.
			writer.Write( dmg1 );
			writer.Write( dmg2 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			dmg1 = reader.ReadInt();
			dmg2 = reader.ReadInt();
		}

		private class WeaponTarget : Target
		{
			private ScalesOfBalance m_ScalesOfBalance;

			public WeaponTarget( ScalesOfBalance powder ) : base(2, false, TargetFlags.None)
			{
				m_ScalesOfBalance = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					if ( weapon.IsChildOf( from.Backpack ) && m_ScalesOfBalance.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 5 )
					{
						// All six types are zeroed first, so the two 50s below form the whole
						// split; dmg1 4 and dmg2 5 give 50 Energy and 50 Chaos, with every other
						// type at 0.
						weapon.AosElementDamages.Physical = 0;
						weapon.AosElementDamages.Fire = 0;
						weapon.AosElementDamages.Cold = 0;
						weapon.AosElementDamages.Poison = 0;
						weapon.AosElementDamages.Energy = 0;
						weapon.AosElementDamages.Chaos = 0;
						switch ( m_ScalesOfBalance.dmg1 )
						{
							case 0: weapon.AosElementDamages.Physical = 50; break;
							case 1: weapon.AosElementDamages.Fire = 50; break;
							case 2: weapon.AosElementDamages.Cold = 50; break;
							case 3: weapon.AosElementDamages.Poison = 50; break;
							case 4: weapon.AosElementDamages.Energy = 50; break;
							case 5: weapon.AosElementDamages.Chaos = 50; break;
						}
						switch ( m_ScalesOfBalance.dmg2 )
						{
							case 0: weapon.AosElementDamages.Physical = 50; break;
							case 1: weapon.AosElementDamages.Fire = 50; break;
							case 2: weapon.AosElementDamages.Cold = 50; break;
							case 3: weapon.AosElementDamages.Poison = 50; break;
							case 4: weapon.AosElementDamages.Energy = 50; break;
							case 5: weapon.AosElementDamages.Chaos = 50; break;
						}
						from.FixedParticles( 0x573D, 1, 8, 9916, 90, 3, EffectLayer.None );
						from.FixedParticles( 0x573D, 1, 8, 9502, 90, 4, EffectLayer.None );                
						from.PlaySound(0x1F8);
						from.FixedParticles( 0x3982, 1, 17, 9903, 90, 4, EffectLayer.None );
						from.PlaySound(0x244);
						// There is no limit check, so a second use rewrites the split and takes
						// another 5 points.
						weapon.MasterPiecePoints -= 5;
						string prop1="a";
						string prop2="a";
						m_ScalesOfBalance.GetDmgString( ref prop1, ref prop2);
						from.SendMessage( "Your weapon will now inflict " + prop1 + " and "+ prop2 +" damage" );
						m_ScalesOfBalance.Consume();
					}
					else if (weapon.MasterPiecePoints <= 4) 
					{
						// Sent only at 4 points or fewer; if the points suffice but an item is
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
