/*
 * Adds a +20 bonus in one randomly chosen skill to a masterpiece weapon for 20 of its points. The
 * constructor draws an index into dmg1 once. That index drives the skill name shown on the scroll
 * through GetDmgString, and it also picks the SkillName that WeaponTarget.OnTarget writes into
 * skill bonus slot index 1. Double-clicking the scroll in the backpack starts that target, which
 * rechecks locations and points, applies the bonus, deducts the points, names the skill and
 * consumes the scroll. dmg1 is saved after the version number, so a scroll keeps its skill across
 * saves.
 */
using System;
using Server.Targeting;

namespace Server.Items
{
	public class ScrollOfLostKnowledge : Item
	{
		/// <summary>
		/// Skill index chosen at creation, from 0 to 54. The same number selects the label in
		/// GetDmgString and the SkillName in OnTarget, so those two switches must list the skills
		/// in the same order.
		/// </summary>
		public int dmg1;


		/// <summary>
		/// Each new scroll fixes its skill here. The serial constructor skips this, and Deserialize
		/// restores dmg1 instead.
		/// </summary>
		[Constructable]
		public ScrollOfLostKnowledge() : base( 0x14ED )
		{
			Name = "Scroll of Lost Knowledge";
			Hue = 1325;
			Weight = 1.0;

			// Each case copies the draw, so dmg1 equals the random number. A draw of 13 gives dmg1
			// = 13, which is later shown as Swordsmanship. Adding a skill means raising the bound
			// and extending this switch, GetDmgString and OnTarget together.
			switch(Utility.Random(55))
			{
				case 0 : dmg1 = 0;
					break;
				case 1 : dmg1 = 1;
					break;
				case 2 : dmg1 = 2;
					break;
				case 3 : dmg1 = 3;
					break;
				case 4 : dmg1 = 4;
					break;
				case 5 : dmg1 = 5;
					break;
				case 6 : dmg1 = 6;
					break;
				case 7 : dmg1 = 7;
					break;
				case 8 : dmg1 = 8;
					break;
				case 9 : dmg1 = 9;
					break;
				case 10 : dmg1 = 10;
					break;
				case 11 : dmg1 = 11;
					break;
				case 12 : dmg1 = 12;
					break;
				case 13 : dmg1 = 13;
					break;
				case 14 : dmg1 = 14;
					break;
				case 15 : dmg1 = 15;
					break;
				case 16 : dmg1 = 16;
					break;
				case 17 : dmg1 = 17;
					break;
				case 18 : dmg1 = 18;
					break;
				case 19 : dmg1 = 19;
					break;
				case 20 : dmg1 = 20;
					break;
				case 21 : dmg1 = 21;
					break;
				case 22 : dmg1 = 22;
					break;
				case 23 : dmg1 = 23;
					break;
				case 24 : dmg1 = 24;
					break;
				case 25 : dmg1 = 25;
					break;
				case 26 : dmg1 = 26;
					break;
				case 27 : dmg1 = 27;
					break;
				case 28 : dmg1 = 28;
					break;
				case 29 : dmg1 = 29;
					break;
				case 30 : dmg1 = 30;
					break;
				case 31 : dmg1 = 31;
					break;
				case 32 : dmg1 = 32;
					break;
				case 33 : dmg1 = 33;
					break;
				case 34 : dmg1 = 34;
					break;
				case 35 : dmg1 = 35;
					break;
				case 36 : dmg1 = 36;
					break;
				case 37 : dmg1 = 37;
					break;
				case 38 : dmg1 = 38;
					break;
				case 39 : dmg1 = 39;
					break;
				case 40 : dmg1 = 40;
					break;
				case 41 : dmg1 = 41;
					break;
				case 42 : dmg1 = 42;
					break;
				case 43 : dmg1 = 43;
					break;
				case 44 : dmg1 = 44;
					break;
				case 45 : dmg1 = 45;
					break;
				case 46 : dmg1 = 46;
					break;
				case 47 : dmg1 = 47;
					break;
				case 48 : dmg1 = 48;
					break;
				case 49 : dmg1 = 49;
					break;
				case 50 : dmg1 = 50;
					break;
				case 51 : dmg1 = 51;
					break;
				case 52 : dmg1 = 52;
					break;
				case 53 : dmg1 = 53;
					break;
				case 54 : dmg1 = 54;
					break;
			}
		}		

		/// <summary>
		/// Fills prop1 with the display name for dmg1. The caller's placeholder is always replaced,
		/// because the default case also assigns. Values outside 0 to 54, such as one restored by
		/// Deserialize, show as Magery, which matches the fallback in OnTarget.
		/// </summary>
		private void GetDmgString(ref string prop1)
		{
			switch(dmg1)
			{
				case 0 : prop1 = "Magery";
					break;
				case 1 : prop1 = "MagicResist";
					break;
				case 2 : prop1 = "Tactics";
					break;
				case 3 : prop1 = "Evaluating Intelligence";
					break;
				case 4 : prop1 = "Spirit Speak";
					break;
				case 5 : prop1 = "Tailoring";
					break;
				case 6 : prop1 = "Anatomy";
					break;
				case 7 : prop1 = "Necromancy";
					break;
				case 8 : prop1 = "Meditation";
					break;
				case 9 : prop1 = "Animal Taming";
					break;
				case 10 : prop1 = "Healing";
					break;
				case 11 : prop1 = "Animal Lore";
					break;
				case 12 : prop1 = "Blacksmithing";
					break;
				// A label need not match its enum name. Index 13 reads Swordsmanship here but
				// applies SkillName.Swords in OnTarget, so the index alone links the two.
				case 13 : prop1 = "Swordsmanship";
					break;
				case 14 : prop1 = "Veterinary";
					break;
				case 15 : prop1 = "Musicianship";
					break;
				case 16 : prop1 = "Archery";
					break;
				case 17 : prop1 = "Inscription";
					break;
				case 18 : prop1 = "Hiding";
					break;
				case 19 : prop1 = "Peacemaking";
					break;
				case 20 : prop1 = "Chivalry";
					break;
				case 21 : prop1 = "Mining";
					break;
				case 22 : prop1 = "Parrying";
					break;
				case 23 : prop1 = "Tinkering";
					break;
				case 24 : prop1 = "Focus";
					break;
				case 25 : prop1 = "Fencing";
					break;
				case 26 : prop1 = "Poisoning";
					break;
				case 27 : prop1 = "Wrestling";
					break;
				case 28 : prop1 = "Ninjitsu";
					break;
				case 29 : prop1 = "Stealth";
					break;
				case 30 : prop1 = "Stealing";
					break;
				case 31 : prop1 = "Discordance";
					break;
				case 32 : prop1 = "Carpentry";
					break;
				case 33 : prop1 = "Bushido";
					break;
				case 34 : prop1 = "Lockpicking";
					break;
				case 35 : prop1 = "Mace Fighting";
					break;
				case 36 : prop1 = "Fletching";
					break;
				case 37 : prop1 = "Alchemy";
					break;
				case 38 : prop1 = "Cartography";
					break;
				case 39 : prop1 = "Detect Hidden";
					break;
				case 40 : prop1 = "Lumberjacking";
					break;
				case 41 : prop1 = "Remove Trap";
					break;
				case 42 : prop1 = "Provocation";
					break;
				case 43 : prop1 = "Snooping";
					break;
				case 44 : prop1 = "Arms Lore";
					break;
				case 45 : prop1 = "Fishing";
					break;
				case 46 : prop1 = "Tracking";
					break;
				case 47 : prop1 = "Camping";
					break;
				case 48 : prop1 = "Begging";
					break;
				case 49 : prop1 = "Cooking";
					break;
				case 50 : prop1 = "Forensic Evaluation";
					break;
				case 51 : prop1 = "Item Identification";
					break;
				case 52 : prop1 = "Spellweaving";
					break;
				case 53 : prop1 = "Taste Identification";
					break;
				case 54 : prop1 = "Herding";
					break;
				// This is reached only when dmg1 lies outside 0 to 54.
				default : prop1 = "Magery";
					break;
			}
		}


		public ScrollOfLostKnowledge( Serial serial ) : base( serial )
		{
		}

		/// <summary>
		/// The text is rebuilt each time the property list is built, so it always follows the
		/// current dmg1.
		/// </summary>
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );

			// This placeholder never shows, because GetDmgString replaces it.
			string prop1 = "a";

			GetDmgString(ref prop1);

			// With dmg1 = 13 the text passed reads "+20 Swordsmanship (20 Points) Creates a Second
			// Skill".
			list.Add( 1060658, "Masterpiece Bonus \t{0}" , "+20 " + prop1 + " (20 Points) Creates a Second Skill"  );
		}


		public override void OnDoubleClick( Mobile from )
		{
			// Targeting starts only while the scroll is somewhere inside the backpack.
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
			private ScrollOfLostKnowledge m_ScrollOfLostKnowledge;

			/// <summary>
			/// The range is 2 and ground is not allowed. The stored scroll supplies dmg1 and is
			/// consumed on success.
			/// </summary>
			public WeaponTarget( ScrollOfLostKnowledge powder ) : base( 2, false, TargetFlags.None )
			{
				m_ScrollOfLostKnowledge = powder;
			}

			protected override void OnTarget( Mobile from, object targeted )
			{

				// Anything other than a BaseWeapon, including armor or a mobile, gets the refusal
				// at the end.
				if (targeted is BaseWeapon )
				{
					BaseWeapon weapon = (BaseWeapon)targeted;

					// Both locations are checked again because the scroll or the weapon can move
					// between the double-click and the pick. 20 points are needed, so a weapon
					// with 25 is left with 5 after the deduction below.
					if (weapon.IsChildOf(from.Backpack) && m_ScrollOfLostKnowledge.IsChildOf(from.Backpack) && weapon.MasterPiecePoints >= 20)
					{
                        // Unlike the other empowering items, no check is made on the weapon's
                        // current bonuses, so a second scroll writes to the same slot index 1
                        // again.
                        switch (m_ScrollOfLostKnowledge.dmg1)
                        {
                            // Each case writes slot index 1 with +20 in the skill whose label
                            // GetDmgString gives for the same index.
                            case 0: weapon.SkillBonuses.SetValues(1, SkillName.Magery, 20);
                                break;
                            case 1: weapon.SkillBonuses.SetValues(1, SkillName.MagicResist, 20);
                                break;
                            case 2: weapon.SkillBonuses.SetValues(1, SkillName.Tactics, 20);
                                break;
                            case 3: weapon.SkillBonuses.SetValues(1, SkillName.EvalInt, 20);
                                break;
                            case 4: weapon.SkillBonuses.SetValues(1, SkillName.SpiritSpeak, 20);
                                break;
                            case 5: weapon.SkillBonuses.SetValues(1, SkillName.Tailoring, 20);
                                break;
                            case 6: weapon.SkillBonuses.SetValues(1, SkillName.Anatomy, 20);
                                break;
                            case 7: weapon.SkillBonuses.SetValues(1, SkillName.Necromancy, 20);
                                break;
                            case 8: weapon.SkillBonuses.SetValues(1, SkillName.Meditation, 20);
                                break;
                            case 9: weapon.SkillBonuses.SetValues(1, SkillName.AnimalTaming, 20);
                                break;
                            case 10: weapon.SkillBonuses.SetValues(1, SkillName.Healing, 20);
                                break;
                            case 11: weapon.SkillBonuses.SetValues(1, SkillName.AnimalLore, 20);
                                break;
                            case 12: weapon.SkillBonuses.SetValues(1, SkillName.Blacksmith, 20);
                                break;
                            case 13: weapon.SkillBonuses.SetValues(1, SkillName.Swords, 20);
                                break;
                            case 14: weapon.SkillBonuses.SetValues(1, SkillName.Veterinary, 20);
                                break;
                            case 15: weapon.SkillBonuses.SetValues(1, SkillName.Musicianship, 20);
                                break;
                            case 16: weapon.SkillBonuses.SetValues(1, SkillName.Archery, 20);
                                break;
                            case 17: weapon.SkillBonuses.SetValues(1, SkillName.Inscribe, 20);
                                break;
                            case 18: weapon.SkillBonuses.SetValues(1, SkillName.Hiding, 20);
                                break;
                            case 19: weapon.SkillBonuses.SetValues(1, SkillName.Peacemaking, 20);
                                break;
                            case 20: weapon.SkillBonuses.SetValues(1, SkillName.Chivalry, 20);
                                break;
                            case 21: weapon.SkillBonuses.SetValues(1, SkillName.Mining, 20);
                                break;
                            case 22: weapon.SkillBonuses.SetValues(1, SkillName.Parry, 20);
                                break;
                            case 23: weapon.SkillBonuses.SetValues(1, SkillName.Tinkering, 20);
                                break;
                            case 24: weapon.SkillBonuses.SetValues(1, SkillName.Focus, 20);
                                break;
                            case 25: weapon.SkillBonuses.SetValues(1, SkillName.Fencing, 20);
                                break;
                            case 26: weapon.SkillBonuses.SetValues(1, SkillName.Poisoning, 20);
                                break;
                            case 27: weapon.SkillBonuses.SetValues(1, SkillName.Wrestling, 20);
                                break;
                            case 28: weapon.SkillBonuses.SetValues(1, SkillName.Ninjitsu, 20);
                                break;
                            case 29: weapon.SkillBonuses.SetValues(1, SkillName.Stealth, 20);
                                break;
                            case 30: weapon.SkillBonuses.SetValues(1, SkillName.Stealing, 20);
                                break;
                            case 31: weapon.SkillBonuses.SetValues(1, SkillName.Discordance, 20);
                                break;
                            case 32: weapon.SkillBonuses.SetValues(1, SkillName.Carpentry, 20);
                                break;
                            case 33: weapon.SkillBonuses.SetValues(1, SkillName.Bushido, 20);
                                break;
                            case 34: weapon.SkillBonuses.SetValues(1, SkillName.Lockpicking, 20);
                                break;
                            case 35: weapon.SkillBonuses.SetValues(1, SkillName.Macing, 20);
                                break;
                            case 36: weapon.SkillBonuses.SetValues(1, SkillName.Fletching, 20);
                                break;
                            case 37: weapon.SkillBonuses.SetValues(1, SkillName.Alchemy, 20);
                                break;
                            case 38: weapon.SkillBonuses.SetValues(1, SkillName.Cartography, 20);
                                break;
                            case 39: weapon.SkillBonuses.SetValues(1, SkillName.DetectHidden, 20);
                                break;
                            case 40: weapon.SkillBonuses.SetValues(1, SkillName.Lumberjacking, 20);
                                break;
                            case 41: weapon.SkillBonuses.SetValues(1, SkillName.RemoveTrap, 20);
                                break;
                            case 42: weapon.SkillBonuses.SetValues(1, SkillName.Provocation, 20);
                                break;
                            case 43: weapon.SkillBonuses.SetValues(1, SkillName.Snooping, 20);
                                break;
                            case 44: weapon.SkillBonuses.SetValues(1, SkillName.ArmsLore, 20);
                                break;
                            case 45: weapon.SkillBonuses.SetValues(1, SkillName.Fishing, 20);
                                break;
                            case 46: weapon.SkillBonuses.SetValues(1, SkillName.Tracking, 20);
                                break;
                            case 47: weapon.SkillBonuses.SetValues(1, SkillName.Camping, 20);
                                break;
                            case 48: weapon.SkillBonuses.SetValues(1, SkillName.Begging, 20);
                                break;
                            case 49: weapon.SkillBonuses.SetValues(1, SkillName.Cooking, 20);
                                break;
                            case 50: weapon.SkillBonuses.SetValues(1, SkillName.Forensics, 20);
                                break;
                            case 51: weapon.SkillBonuses.SetValues(1, SkillName.ItemID, 20);
                                break;
                            case 52: weapon.SkillBonuses.SetValues(1, SkillName.Spellweaving, 20);
                                break;
                            case 53: weapon.SkillBonuses.SetValues(1, SkillName.TasteID, 20);
                                break;
                            case 54: weapon.SkillBonuses.SetValues(1, SkillName.Herding, 20);
                                break;
                            // This fallback for an out-of-range dmg1 pairs with the Magery default
                            // in GetDmgString, so the message names what was applied.
                            default: weapon.SkillBonuses.SetValues(1, SkillName.Magery, 20);
                                break;
                        }

                        // The effects play only after the bonus is set, so a refused attempt shows
                        // none.
                        from.FixedParticles(0x37C4, 1, 8, 0x26BC, 90, 3, 0);
                        from.FixedParticles(0x37C4, 1, 8, 0x251E, 90, 4, 0);
                        from.PlaySound(0x210);

                        from.FixedParticles(0x373A, 1, 17, 0x26AF, 90, 4, 0);
                        from.PlaySound(0x244);

                        // The earlier check of 20 or more keeps this from going negative, so 20
                        // becomes 0.
                        weapon.MasterPiecePoints -= 20;

                        string prop1 = "a";

                        // Reuses the scroll's label so the message names the skill just applied,
                        // for example "knowledge in Swordsmanship" for dmg1 = 13.
                        m_ScrollOfLostKnowledge.GetDmgString(ref prop1);

                        from.SendMessage("Your weapon now increases your knowledge in " + prop1);

                        // The scroll is consumed last, so every refused attempt keeps it.
                        m_ScrollOfLostKnowledge.Consume();

                    }
                    else
					{
						// Only a shortfall of points is reported. A weapon with 20 or more points
						// that fails a backpack check gets no reply.
						if (weapon.MasterPiecePoints <= 19)
						{
							from.SendMessage("You either don't have enough points or the item is not a Masterpiece");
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

			// Version 0 comes first, then dmg1. Deserialize reads them in this order, so new
			// fields must be appended after dmg1 in both methods.
			writer.Write( (int) 0 );
			writer.Write( dmg1 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();

			// The skill index is restored without a range check, so an unexpected value falls to
			// the Magery defaults in GetDmgString and OnTarget.
			dmg1 = reader.ReadInt();
		}
	}
}
