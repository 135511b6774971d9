/*
 * A single-use scroll that holds one randomly chosen skill. When applied from the backpack to a
 * weapon with at least 10 MasterPiecePoints, it sets the weapon's first skill-bonus slot to +10 in
 * that skill and spends those points. The skill is picked once in the constructor and stored as an
 * index in dmg1, which is read in parallel in two places. GetDmgString turns it into a display
 * name for the property list and the success message, and WeaponTarget.OnTarget turns it into a
 * SkillName. Double-clicking opens the target cursor, and OnTarget checks the locations again,
 * applies the bonus and consumes the scroll. Serialization keeps dmg1 so the chosen skill survives
 * a save and reload.
 */
using System;
using Server.Targeting;
using Server.Network;
using Server.Items;
using Server.Mobiles;


namespace Server.Items
{

    /// <summary>
    /// Stackable is never set here, so each scroll stays a separate item that carries its own dmg1
    /// instead of merging into a stack.
    /// </summary>
    public class ScrollOfKnowledge : Item
    {
        /// <summary>
        /// Holds the index, 0 to 54, of the chosen skill. The same number selects the name in
        /// GetDmgString and the SkillName in OnTarget, so the constructor draw and those two
        /// switches must stay in the same order and range. It is public, so the nested WeaponTarget
        /// can read it. Within this file it is set only by the constructor and by Deserialize.
        /// </summary>
        public int dmg1;

        [Constructable]
        public ScrollOfKnowledge()
            : base(0x14F1)
        {
            Name = "Scroll of Knowledge";
            Hue = 1154;
            Weight = 1;
            // Utility.Random(55) yields 0 to 54, and every case assigns its own number, so dmg1
            // ends up equal to the draw, with each of the 55 skills equally likely. If the draw
            // were widened without adding cases, the new values would match nothing and leave dmg1
            // at its default of 0, which is Magery.
            switch (Utility.Random(55))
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
                case 34: dmg1 = 34; break;
                case 35: dmg1 = 35; break;
                case 36: dmg1 = 36; break;
                case 37: dmg1 = 37; break;
                case 38: dmg1 = 38; break;
                case 39: dmg1 = 39; break;
                case 40: dmg1 = 40; break;
                case 41: dmg1 = 41; break;
                case 42: dmg1 = 42; break;
                case 43: dmg1 = 43; break;
                case 44: dmg1 = 44; break;
                case 45: dmg1 = 45; break;
                case 46: dmg1 = 46; break;
                case 47: dmg1 = 47; break;
                case 48: dmg1 = 48; break;
                case 49: dmg1 = 49; break;
                case 50: dmg1 = 50; break;
                case 51: dmg1 = 51; break;
                case 52: dmg1 = 52; break;
                case 53: dmg1 = 53; break;
                case 54: dmg1 = 54; break;
            }
        }

        /// <summary>
        /// Writes the display name for dmg1 into prop1. For a value outside 0 to 54 no case
        /// matches, and prop1 keeps whatever the caller passed in. Several names differ from the
        /// SkillName members used in OnTarget, such as Swordsmanship for Swords and Forensic
        /// Evaluation for Forensics, so text and effect are matched by index, not by spelling.
        /// </summary>
        private void GetDmgString(ref string prop1)
        {
            switch (dmg1)
            {
                case 0: prop1 = "Magery"; break;
                case 1: prop1 = "MagicResist"; break;
                case 2: prop1 = "Tactics"; break;
                case 3: prop1 = "Evaluating Intelligence"; break;
                case 4: prop1 = "Spirit Speak"; break;
                case 5: prop1 = "Tailoring"; break;
                case 6: prop1 = "Anatomy"; break;
                case 7: prop1 = "Necromancy"; break;
                case 8: prop1 = "Meditation"; break;
                case 9: prop1 = "Animal Taming"; break;
                case 10: prop1 = "Healing"; break;
                case 11: prop1 = "Animal Lore"; break;
                case 12: prop1 = "Blacksmithing"; break;
                case 13: prop1 = "Swordsmanship"; break;
                case 14: prop1 = "Veterinary"; break;
                case 15: prop1 = "Musicianship"; break;
                case 16: prop1 = "Archery"; break;
                case 17: prop1 = "Inscription"; break;
                case 18: prop1 = "Hiding"; break;
                case 19: prop1 = "Peacemaking"; break;
                case 20: prop1 = "Chivalry"; break;
                case 21: prop1 = "Mining"; break;
                case 22: prop1 = "Parrying"; break;
                case 23: prop1 = "Tinkering"; break;
                case 24: prop1 = "Focus"; break;
                case 25: prop1 = "Fencing"; break;
                case 26: prop1 = "Poisoning"; break;
                case 27: prop1 = "Wrestling"; break;
                case 28: prop1 = "Ninjitsu"; break;
                case 29: prop1 = "Stealth"; break;
                case 30: prop1 = "Stealing"; break;
                case 31: prop1 = "Discordance"; break;
                case 32: prop1 = "Carpentry"; break;
                case 33: prop1 = "Bushido"; break;
                case 34: prop1 = "Lockpicking"; break;
                case 35: prop1 = "Mace Fighting"; break;
                case 36: prop1 = "Fletching"; break;
                case 37: prop1 = "Alchemy"; break;
                case 38: prop1 = "Cartography"; break;
                case 39: prop1 = "Detect Hidden"; break;
                case 40: prop1 = "Lumberjacking"; break;
                case 41: prop1 = "Remove Trap"; break;
                case 42: prop1 = "Provocation"; break;
                case 43: prop1 = "Snooping"; break;
                case 44: prop1 = "Arms Lore"; break;
                case 45: prop1 = "Fishing"; break;
                case 46: prop1 = "Tracking"; break;
                case 47: prop1 = "Camping"; break;
                case 48: prop1 = "Begging"; break;
                case 49: prop1 = "Cooking"; break;
                case 50: prop1 = "Forensic Evaluation"; break;
                case 51: prop1 = "Item Identification"; break;
                case 52: prop1 = "Spellweaving"; break;
                case 53: prop1 = "Taste Identification"; break;
                case 54: prop1 = "Herding"; break;
            }
        }

        /// <summary>
        /// Used when the item is loaded from a save. dmg1 is filled in afterwards by Deserialize.
        /// </summary>
        public ScrollOfKnowledge(Serial serial)
            : base(serial)
        {
        }

        public override void GetProperties(ObjectPropertyList list)
        {
            base.GetProperties(list);

            // A ref argument must be definitely assigned before the call. This placeholder is also
            // what shows if dmg1 matches no case.
            string prop1 = "a";
            GetDmgString(ref prop1);

            // For dmg1 = 13 the value part reads "+10 Swordsmanship (10 Points)", after the
            // Masterpiece Bonus label and a tab.
            list.Add(1060658, "Masterpiece Bonus \t{0}", "+10 " + prop1 + " (10 Points)");
        }

        public override void OnDoubleClick(Mobile from)
        {
            // Same location rule as in OnTarget: only a scroll inside the user's own backpack
            // opens the cursor.
            if (!IsChildOf(from.Backpack))
            {
                from.SendLocalizedMessage(1060640); // This item must be in your backpack to use it.
                return;
            }

            from.Target = new WeaponTarget(this);
            from.SendMessage("Empower which weapon?");
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Version 0 is written first and dmg1 second. Deserialize reads them in that order, so
            // any new field must be appended after dmg1 in both methods.
            writer.Write((int)0);

            writer.Write((int)dmg1);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // The version is read to keep the stream aligned but is not used to choose between
            // layouts.
            int version = reader.ReadInt();

            dmg1 = reader.ReadInt();
        }

        private class WeaponTarget : Target
        {
            private ScrollOfKnowledge m_ScrollOfKnowledge;

            /// <summary>
            /// The target has a range of 2 tiles and does not allow ground targets. The scroll
            /// reference lets OnTarget read dmg1 and consume this exact scroll.
            /// </summary>
            public WeaponTarget(ScrollOfKnowledge powder)
                : base(2, false, TargetFlags.None)
            {
                m_ScrollOfKnowledge = powder;
            }

            protected override void OnTarget(Mobile from, object targeted)
            {
                if (targeted is BaseWeapon)
                {
                    BaseWeapon weapon = (BaseWeapon)targeted;

                    // Locations are checked again because the weapon or the scroll may have moved
                    // while the cursor was up. Existing skill bonuses are not checked, so a weapon
                    // that already carries one can still be targeted.
                    if (weapon.IsChildOf(from.Backpack) && m_ScrollOfKnowledge.IsChildOf(from.Backpack) && weapon.MasterPiecePoints >= 10)
                    {
                        // Every case writes slot 0 of SkillBonuses with a value of 10, overwriting
                        // the skill and amount held there. Example: a weapon with Magery +10 in
                        // slot 0 and 20 points, targeted with a scroll whose dmg1 is 2, ends with
                        // Tactics +10 in slot 0 and 10 points left.
                        switch (m_ScrollOfKnowledge.dmg1)
                        {
                            case 0: weapon.SkillBonuses.SetValues(0, SkillName.Magery, 10); break;
                            case 1: weapon.SkillBonuses.SetValues(0, SkillName.MagicResist, 10); break;
                            case 2: weapon.SkillBonuses.SetValues(0, SkillName.Tactics, 10); break;
                            case 3: weapon.SkillBonuses.SetValues(0, SkillName.EvalInt, 10); break;
                            case 4: weapon.SkillBonuses.SetValues(0, SkillName.SpiritSpeak, 10); break;
                            case 5: weapon.SkillBonuses.SetValues(0, SkillName.Tailoring, 10); break;
                            case 6: weapon.SkillBonuses.SetValues(0, SkillName.Anatomy, 10); break;
                            case 7: weapon.SkillBonuses.SetValues(0, SkillName.Necromancy, 10); break;
                            case 8: weapon.SkillBonuses.SetValues(0, SkillName.Meditation, 10); break;
                            case 9: weapon.SkillBonuses.SetValues(0, SkillName.AnimalTaming, 10); break;
                            case 10: weapon.SkillBonuses.SetValues(0, SkillName.Healing, 10); break;
                            case 11: weapon.SkillBonuses.SetValues(0, SkillName.AnimalLore, 10); break;
                            case 12: weapon.SkillBonuses.SetValues(0, SkillName.Blacksmith, 10); break;
                            case 13: weapon.SkillBonuses.SetValues(0, SkillName.Swords, 10); break;
                            case 14: weapon.SkillBonuses.SetValues(0, SkillName.Veterinary, 10); break;
                            case 15: weapon.SkillBonuses.SetValues(0, SkillName.Musicianship, 10); break;
                            case 16: weapon.SkillBonuses.SetValues(0, SkillName.Archery, 10); break;
                            case 17: weapon.SkillBonuses.SetValues(0, SkillName.Inscribe, 10); break;
                            case 18: weapon.SkillBonuses.SetValues(0, SkillName.Hiding, 10); break;
                            case 19: weapon.SkillBonuses.SetValues(0, SkillName.Peacemaking, 10); break;
                            case 20: weapon.SkillBonuses.SetValues(0, SkillName.Chivalry, 10); break;
                            case 21: weapon.SkillBonuses.SetValues(0, SkillName.Mining, 10); break;
                            case 22: weapon.SkillBonuses.SetValues(0, SkillName.Parry, 10); break;
                            case 23: weapon.SkillBonuses.SetValues(0, SkillName.Tinkering, 10); break;
                            case 24: weapon.SkillBonuses.SetValues(0, SkillName.Focus, 10); break;
                            case 25: weapon.SkillBonuses.SetValues(0, SkillName.Fencing, 10); break;
                            case 26: weapon.SkillBonuses.SetValues(0, SkillName.Poisoning, 10); break;
                            case 27: weapon.SkillBonuses.SetValues(0, SkillName.Wrestling, 10); break;
                            case 28: weapon.SkillBonuses.SetValues(0, SkillName.Ninjitsu, 10); break;
                            case 29: weapon.SkillBonuses.SetValues(0, SkillName.Stealth, 10); break;
                            case 30: weapon.SkillBonuses.SetValues(0, SkillName.Stealing, 10); break;
                            case 31: weapon.SkillBonuses.SetValues(0, SkillName.Discordance, 10); break;
                            case 32: weapon.SkillBonuses.SetValues(0, SkillName.Carpentry, 10); break;
                            case 33: weapon.SkillBonuses.SetValues(0, SkillName.Bushido, 10); break;
                            case 34: weapon.SkillBonuses.SetValues(0, SkillName.Lockpicking, 10); break;
                            case 35: weapon.SkillBonuses.SetValues(0, SkillName.Macing, 10); break;
                            case 36: weapon.SkillBonuses.SetValues(0, SkillName.Fletching, 10); break;
                            case 37: weapon.SkillBonuses.SetValues(0, SkillName.Alchemy, 10); break;
                            case 38: weapon.SkillBonuses.SetValues(0, SkillName.Cartography, 10); break;
                            case 39: weapon.SkillBonuses.SetValues(0, SkillName.DetectHidden, 10); break;
                            case 40: weapon.SkillBonuses.SetValues(0, SkillName.Lumberjacking, 10); break;
                            case 41: weapon.SkillBonuses.SetValues(0, SkillName.RemoveTrap, 10); break;
                            case 42: weapon.SkillBonuses.SetValues(0, SkillName.Provocation, 10); break;
                            case 43: weapon.SkillBonuses.SetValues(0, SkillName.Snooping, 10); break;
                            case 44: weapon.SkillBonuses.SetValues(0, SkillName.ArmsLore, 10); break;
                            case 45: weapon.SkillBonuses.SetValues(0, SkillName.Fishing, 10); break;
                            case 46: weapon.SkillBonuses.SetValues(0, SkillName.Tracking, 10); break;
                            case 47: weapon.SkillBonuses.SetValues(0, SkillName.Camping, 10); break;
                            case 48: weapon.SkillBonuses.SetValues(0, SkillName.Begging, 10); break;
                            case 49: weapon.SkillBonuses.SetValues(0, SkillName.Cooking, 10); break;
                            case 50: weapon.SkillBonuses.SetValues(0, SkillName.Forensics, 10); break;
                            case 51: weapon.SkillBonuses.SetValues(0, SkillName.ItemID, 10); break;
                            case 52: weapon.SkillBonuses.SetValues(0, SkillName.Spellweaving, 10); break;
                            case 53: weapon.SkillBonuses.SetValues(0, SkillName.TasteID, 10); break;
                            case 54: weapon.SkillBonuses.SetValues(0, SkillName.Herding, 10); break;
                        }

                        // The same particle and sound sequence used by the other Masterpiece
                        // scrolls. It changes no item state.
                        from.FixedParticles(0x373A, 1, 8, 9916, 90, 3, EffectLayer.Head);
                        from.FixedParticles(0x373A, 1, 8, 9502, 90, 4, EffectLayer.Head);
                        from.PlaySound(0x210); //Curse9
                        from.FixedParticles(0x375A, 1, 17, 9903, 90, 4, EffectLayer.Head);
                        from.PlaySound(0x244); //Resurrect

                        // The check above requires at least 10 points, so this subtraction never
                        // takes the total below 0.
                        weapon.MasterPiecePoints -= 10;

                        string prop1 = "a";
                        // GetDmgString is private to ScrollOfKnowledge but can be called here
                        // because WeaponTarget is nested inside it. It gives the same name the
                        // property list showed.
                        m_ScrollOfKnowledge.GetDmgString(ref prop1);

                        from.SendMessage("Your weapon now increases your knowledge in " + prop1);
                        // Reached only on the success path. Every failure branch leaves the scroll
                        // in place so it can be tried on another weapon.
                        m_ScrollOfKnowledge.Consume();

                    }
                    else
                    {
                        // Only a shortage of points is reported. A weapon with 9 or fewer points
                        // gets the message, while one with 10 or more that failed a backpack check
                        // ends here with no reply.
                        if (weapon.MasterPiecePoints <= 9)
                        {
                            from.SendMessage("You either don't have enough points or the item is not a Masterpiece");
                        }
                    }

                }
                else
                {
                    // Reached for anything that is not a BaseWeapon, including mobiles and
                    // non-weapon items.
                    from.SendMessage("That cannot be empowered");
                }
            }
        }
    }
}
