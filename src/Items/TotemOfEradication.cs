/*
 * Rolls one of 34 slayer kinds when the totem is created and stores the roll in dmg1. The item
 * shows the roll by name, and on use it writes the matching SlayerName onto a masterpiece weapon
 * for 15 points. Double-clicking in the backpack opens a target cursor. The nested target checks
 * that the weapon and the totem are in the backpack and that the weapon has 15 or more points. It
 * then sets the slayer, deducts the points, tells the player the slayer's name and consumes the
 * totem. dmg1 is saved with the item, so the roll persists, and its meaning lives in two switches
 * keyed on the same numbers.
 */
using System;
using Server.Network;
using Server.Prompts;
using Server.Targeting; 

namespace Server.Items
{
	public class TotemOfEradication : Item
	{
		/// <summary>
		/// Index 0 to 33 of the rolled slayer kind; GetDmgString turns it into a name and OnTarget
		/// turns it into a SlayerName.
		/// </summary>
		public int dmg1;

		[Constructable]
		public TotemOfEradication() : base( 0x2203 )
		{
			Name = "Totem Of Eradication";
			Hue = 0x485;
			// Not marked stackable, unlike the other empowerment items, so each totem keeps its
			// own roll.
			Weight = 1;

			// Utility.Random(34) yields 0 through 33, and each case stores its own number, so
			// every index is equally likely.
			switch ( Utility.Random( 34 ) )
			{
				case 0: dmg1 = 0; break;
				case 1: dmg1 = 1; break;
				case 2: dmg1 = 2; break;
				case 3: dmg1 = 3; break;
				case 4: dmg1 = 4; break;
				case 5: dmg1 = 5; break;
				case 6: dmg1 = 6; break;
				case 7: dmg1 = 7; break;
				case 8: dmg1 = 8; break;
				case 9: dmg1 = 9; break;
				case 10: dmg1 = 10; break;
				case 11: dmg1 = 11; break;
				case 12: dmg1 = 12; break;
				case 13: dmg1 = 13; break;
				case 14: dmg1 = 14; break;
				case 15: dmg1 = 15; break;
				case 16: dmg1 = 16; break;
				case 17: dmg1 = 17; break;
				case 18: dmg1 = 18; break;
				case 19: dmg1 = 19; break;
				case 20: dmg1 = 20; break;
				case 21: dmg1 = 21; break;
				case 22: dmg1 = 22; break;
				case 23: dmg1 = 23; break;
				case 24: dmg1 = 24; break;
				case 25: dmg1 = 25; break;
				case 26: dmg1 = 26; break;
				case 27: dmg1 = 27; break;
				case 28: dmg1 = 28; break;
				case 29: dmg1 = 29; break;
				case 30: dmg1 = 30; break;
				case 31: dmg1 = 31; break;
				case 32: dmg1 = 32; break;
				case 33: dmg1 = 33; break;
			}
		}

		/// <summary>
		/// Writes the display name for dmg1 into prop1; for any value outside 0 to 33 no case
		/// matches, and prop1 keeps what the caller passed in.
		/// </summary>
		private void GetDmgString( ref string prop1 )
		{
			switch ( dmg1 )
			{
				case 0: prop1 = "Lizardman"; break;
				case 1: prop1 = "Orc"; break;
				case 2: prop1 = "Ogre"; break;
				case 3: prop1 = "Troll"; break;
				case 4: prop1 = "Undead"; break;
				case 5: prop1 = "Fey"; break;
				case 6: prop1 = "Elemental"; break;
				case 7: prop1 = "Blood Elemental"; break;
				case 8: prop1 = "Earth Elemental"; break;
				case 9: prop1 = "Poison Elemental"; break;
				case 10: prop1 = "Fire Elemental"; break;
				case 11: prop1 = "Air Elemental"; break;
				case 12: prop1 = "Snow Elemental"; break;
				case 13: prop1 = "Water Elemental"; break;
				case 14: prop1 = "Daemon"; break;
				case 15: prop1 = "Gargoyle"; break;
				case 16: prop1 = "Arachnid"; break;
				case 17: prop1 = "Spider"; break;
				case 18: prop1 = "Scorpion"; break;
				case 19: prop1 = "Tarathan"; break;
				case 20: prop1 = "Reptile"; break;
				case 21: prop1 = "Dragon"; break;
				case 22: prop1 = "Repond"; break;
				case 23: prop1 = "Snake"; break;
				case 24: prop1 = "Ophidian"; break;
				case 25: prop1 = "Vermin"; break;
				case 26: prop1 = "Bear"; break;
				case 27: prop1 = "Mage"; break;
				case 28: prop1 = "Beetle"; break;
				case 29: prop1 = "Bird"; break;
				case 30: prop1 = "Ice"; break;
				case 31: prop1 = "Flame"; break;
				case 32: prop1 = "Bovine"; break;
				case 33: prop1 = "Wolf"; break;
			}
		}

		/// <summary>
		/// A loaded totem comes through this constructor, so the roll is not repeated; Deserialize
		/// restores dmg1 instead.
		/// </summary>
		public TotemOfEradication( Serial serial ) : base( serial )
		{
		}

		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );

			// This value remains if dmg1 matches no case, giving "a Slayer (15 Points)"; with dmg1
			// = 21 the line reads "Dragon Slayer (15 Points)".
			string prop1 = "a";
			
			GetDmgString( ref prop1 ); string prop = prop1;
			
			list.Add( 1060658, "Masterpiece Bonus \t{0}", prop + " Slayer (15 Points)" );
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
			writer.Write( (int) 0 );
			// dmg1 follows the version number, and Deserialize must read them in this same order.
			writer.Write( (int) dmg1 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			// Restores the roll that the constructor made when the totem was first created.
			dmg1 = reader.ReadInt();
		}

		private class WeaponTarget : Target
		{
			private TotemOfEradication m_TotemOfEradication;

			/// <summary>
			/// The target must be within two tiles and cannot be the ground.
			/// </summary>
			public WeaponTarget( TotemOfEradication powder ) : base( 2, false, TargetFlags.None )
			{
				m_TotemOfEradication = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{
				if ( targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;
					
					// Needs 15 points and both items in the backpack; the weapon's current Slayer
					// is not checked before it is assigned.
					if ( weapon.IsChildOf( from.Backpack ) && m_TotemOfEradication.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 15 )
					{
						// Keyed on the same numbers as GetDmgString, so the two must be edited
						// together: for example, 21 yields "Dragon" there and
						// SlayerName.DragonSlaying here.
						switch ( m_TotemOfEradication.dmg1 )
						{
							case 0: weapon.Slayer = SlayerName.LizardmanSlaughter; break;
							case 1: weapon.Slayer = SlayerName.OrcSlaying; break;
							case 2: weapon.Slayer = SlayerName.OgreTrashing; break;
							case 3: weapon.Slayer = SlayerName.TrollSlaughter; break;
							case 4: weapon.Slayer = SlayerName.Silver; break;
							case 5: weapon.Slayer = SlayerName.Fey; break;
							case 6: weapon.Slayer = SlayerName.ElementalBan; break;
							case 7: weapon.Slayer = SlayerName.BloodDrinking; break;
							case 8: weapon.Slayer = SlayerName.EarthShatter; break;
							case 9: weapon.Slayer = SlayerName.ElementalHealth; break;
							case 10: weapon.Slayer = SlayerName.FlameDousing; break;
							case 11: weapon.Slayer = SlayerName.Vacuum; break;
							case 12: weapon.Slayer = SlayerName.SummerWind; break;
							case 13: weapon.Slayer = SlayerName.WaterDissipation; break;
							case 14: weapon.Slayer = SlayerName.Exorcism; break;
							case 15: weapon.Slayer = SlayerName.GargoylesFoe; break;
							case 16: weapon.Slayer = SlayerName.ArachnidDoom; break;
							case 17: weapon.Slayer = SlayerName.SpidersDeath; break;
							case 18: weapon.Slayer = SlayerName.ScorpionsBane; break;
							case 19: weapon.Slayer = SlayerName.Terathan; break;
							case 20: weapon.Slayer = SlayerName.ReptilianDeath; break;
							case 21: weapon.Slayer = SlayerName.DragonSlaying; break;
							case 22: weapon.Slayer = SlayerName.Repond; break;
							case 23: weapon.Slayer = SlayerName.SnakesBane; break;
							case 24: weapon.Slayer = SlayerName.Ophidian; break;
							case 25: weapon.Slayer = SlayerName.Vermin; break;
							case 26: weapon.Slayer = SlayerName.Bear; break;
							case 27: weapon.Slayer = SlayerName.Mage; break;
							case 28: weapon.Slayer = SlayerName.Beetle; break;
							case 29: weapon.Slayer = SlayerName.Bird; break;
							case 30: weapon.Slayer = SlayerName.Ice; break;
							case 31: weapon.Slayer = SlayerName.Flame; break;
							case 32: weapon.Slayer = SlayerName.Bovine; break;
							case 33: weapon.Slayer = SlayerName.Wolf; break;
						}
	
						from.FixedParticles( 0x37C4, 1, 8, 9916, 90, 3, EffectLayer.Head );
						from.FixedParticles( 0x37C4, 1, 8, 9502, 90, 4, EffectLayer.Head );
						from.PlaySound( 0x210 );
						from.FixedParticles( 0x373A, 1, 17, 9903, 90, 4, EffectLayer.Head );
						from.PlaySound( 0x244 );

						// Cannot go below zero because of the >= 15 test above.
						weapon.MasterPiecePoints -= 15;
				
						string prop1 =  "a";
						// Reuses the display name so the message matches the property line; for
						// dmg1 = 33 it reads "Your weapon now has the ability to slay Wolf".
						m_TotemOfEradication.GetDmgString( ref prop1 );

						from.SendMessage( "Your weapon now has the ability to slay " + prop1 );
						// Done last, after the slayer and points are set.
						m_TotemOfEradication.Consume();
					}
					else if ( weapon.MasterPiecePoints <= 14 )
					{
						// Reached when the weapon has 14 points or fewer, including 0.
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
