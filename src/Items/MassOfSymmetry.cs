/*
 * A stackable item that spends 5 of a two-handed weapon's MasterPiecePoints to switch on its
 * Balanced weapon attribute. Double-clicking from the backpack opens the nested WeaponTarget
 * cursor. OnTarget checks the hand layer first, then the locations and points, then whether
 * Balanced is already set. Only on success does it set the attribute and consume one item. Only a
 * version number is serialized.
 */
using System;
using Server.Targeting;
using Server.Network;
using Server.Items;
using Server.Mobiles;


namespace Server.Items
{

    public class MassOfSymmetry : Item
    {
        [Constructable]
        public MassOfSymmetry()
            : this(1)
        {
        }

        [Constructable]
        public MassOfSymmetry(int amount)
            : base(3967)
        {
            Hue = 1164;
            Name = "Mass of Symmetry";
            Weight = 1;
            Stackable = true;
            Amount = amount;
        }

        public MassOfSymmetry(Serial serial) : base(serial)
        {
        }

        public override void GetProperties(ObjectPropertyList list)
        {
            base.GetProperties(list);

            // Lists the cost and effect as one tab-separated property line.
            list.Add(1060658, "Masterpiece Bonus \t{0}", "Balanced Attribute (5 Points)");
        }

        public override void OnDoubleClick(Mobile from)
        {
            // Targeting may begin only from the user's own backpack, and OnTarget checks this
            // again.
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

            // Version 0 is the only value written, and Deserialize reads it back.
            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }

        private class WeaponTarget : Target
        {
            private MassOfSymmetry m_MassOfSymmetry;

            /// <summary>
            /// The target has a range of 2 tiles and does not allow ground targets. The stored item
            /// is the one OnTarget checks and consumes.
            /// </summary>
            public WeaponTarget(MassOfSymmetry powder)
                : base(2, false, TargetFlags.None)
            {
                m_MassOfSymmetry = powder;
            }

            protected override void OnTarget(Mobile from, object targeted)
            {
                if (targeted is BaseWeapon)
                {
                    BaseWeapon weapon = (BaseWeapon)targeted;

                    // The two-handed test comes first, so a one-handed weapon gets only the
                    // refusal at the end, whatever its points.
                    if (weapon.Layer == Layer.TwoHanded)
                    {

                    // Both items are checked again because either may have moved while the cursor
                    // was open. Example: a two-handed weapon with 7 points and Balanced 0 passes
                    // and ends with Balanced 1 and 2 points left.
                    if (weapon.IsChildOf(from.Backpack) && m_MassOfSymmetry.IsChildOf(from.Backpack) && weapon.MasterPiecePoints >= 5)
                    {
                        // Balanced is treated as a switch. Only 0 can be changed, and it is set to
                        // 1 rather than increased, so any non-zero value gets the refusal below.
                        if (weapon.WeaponAttributes.Balanced == 0)
                        {
                            from.FixedParticles(0x373A, 1, 8, 9916, 90, 3, EffectLayer.Head);
                            from.FixedParticles(0x373A, 1, 8, 9502, 90, 4, EffectLayer.Head);
                            from.PlaySound(0x210); //Curse9
                            from.FixedParticles(0x375A, 1, 17, 9903, 90, 4, EffectLayer.Head);
                            from.PlaySound(0x244); //Resurrect

                            weapon.WeaponAttributes.Balanced = 1;

                            weapon.MasterPiecePoints -= 5;

                            from.SendMessage("Your weapon balances perfectly in your hand");
                            // Reached only on success, so every refusal leaves the item in the
                            // pack to try on another weapon.
                            m_MassOfSymmetry.Consume();

                        }
                        else
                        {
                            from.SendMessage("It would serve no purpose to increase this property");
                        }
                    }
                    else
                    {
                        // Only a shortage of points (4 or fewer) is reported. A weapon with enough
                        // points that failed a backpack check ends without a message.
                        if (weapon.MasterPiecePoints <= 4)
                        {
                            from.SendMessage("You either don't have enough points or the item is not a Masterpiece");
                        }
                    }
                    }
                    else
                    {
                        from.SendMessage("This property can only be applied to two-handed weapons");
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
