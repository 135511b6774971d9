/*
 * A stackable scroll that lets a player spend 10 of a weapon's MasterPiecePoints to raise its
 * SpellDamage attribute by one, up to 5. Double-clicking checks the scroll's location and opens
 * the nested WeaponTarget cursor. Its OnTarget checks the locations again, applies the bonus and
 * consumes one scroll. The scroll keeps no state beyond the base item, so serialization writes
 * only a version number.
 */
using Server.Targeting;
using Server.Network;
using Server.Items;
using Server.Mobiles;


namespace Server.Items
{
    public class MagesPower : Item
    {
        [Constructable]
        public MagesPower()
            : this(1)
        {
        }

        [Constructable]
        public MagesPower(int amount)
            : base(3636)
        {
            Hue = 1153;
            Name = "Scroll of Mage's Power";
            Weight = 1;
            Stackable = true;
            Amount = amount;
        }

        public MagesPower(Serial serial) : base(serial)
        {
        }

        public override void GetProperties(ObjectPropertyList list)
        {
            base.GetProperties(list);

            // Adds one property line, with the label and value split by a tab, so players can see
            // the cost and effect before using the scroll.
            list.Add(1060658, "Masterpiece Bonus \t{0}", "+1 Spell Damage Increase (10 Points)");
        }

        public override void OnDoubleClick(Mobile from)
        {
            // Only a scroll somewhere inside the user's own backpack may open the cursor. The same
            // rule is checked again in OnTarget.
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

            // Version 0 is the only data this class writes, and Deserialize reads it back to keep
            // the stream aligned.
            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }

        private class WeaponTarget : Target
        {
            private MagesPower m_MagesPower;

            /// <summary>
            /// The target has a range of 2 tiles and does not allow ground targets. The stored
            /// scroll is the one OnTarget checks and consumes.
            /// </summary>
            public WeaponTarget(MagesPower powder)
                : base(2, false, TargetFlags.None)
            {
                m_MagesPower = powder;
            }

            protected override void OnTarget(Mobile from, object targeted)
            {
                if (targeted is BaseWeapon)
                {
                    BaseWeapon weapon = (BaseWeapon)targeted;


                    // Both locations are checked again because either item may have moved while
                    // the cursor was open. Example: a weapon with 25 points and SpellDamage 4
                    // passes and ends with SpellDamage 5 and 15 points. A second scroll on it then
                    // gets the maximum message.
                    if (weapon.IsChildOf(from.Backpack) && m_MagesPower.IsChildOf(from.Backpack) && weapon.MasterPiecePoints >= 10)
                    {
                        if (weapon.Attributes.SpellDamage < 5)
                        {
                            from.FixedParticles(0x373A, 1, 8, 9916, 90, 3, EffectLayer.Head);
                            from.FixedParticles(0x373A, 1, 8, 9502, 90, 4, EffectLayer.Head);
                            from.PlaySound(0x210); //Curse9
                            from.FixedParticles(0x375A, 1, 17, 9903, 90, 4, EffectLayer.Head);
                            from.PlaySound(0x244); //Resurrect

                            weapon.Attributes.SpellDamage += 1;

                            weapon.MasterPiecePoints -= 10;

                            from.SendMessage("Your weapon gives you more power towards your spells");
                            m_MagesPower.Consume();

                            if (weapon.Attributes.SpellDamage > 5)
                            {
                                weapon.Attributes.SpellDamage = 5;
                            }

                        }
                        else
                        {
                            from.SendMessage("That item has reached the maximum spell damage increase allowed");
                        }
                    }
                    else
                    {
                        // Only a shortage of points is reported. A weapon with 9 or fewer points
                        // gets the message, while one with 10 or more that failed a backpack check
                        // returns without one.
                        if (weapon.MasterPiecePoints <= 9)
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
    }
}
