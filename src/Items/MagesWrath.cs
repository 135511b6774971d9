/*
 * A stackable scroll that spends 20 of a weapon's MasterPiecePoints to raise its CastSpeed
 * attribute by one, to a cap of 1. Double-clicking from the backpack opens the nested WeaponTarget
 * cursor. Its OnTarget checks the locations again, applies the bonus and consumes one scroll. Only
 * a version number is serialized, since the scroll stores nothing of its own.
 */
using Server.Targeting;
using Server.Network;
using Server.Items;
using Server.Mobiles;


namespace Server.Items
{
    public class MagesWrath : Item
    {
        [Constructable]
        public MagesWrath()
            : this(1)
        {
        }

        [Constructable]
        public MagesWrath(int amount)
            : base(3636)
        {
            Hue = 1154;
            Name = "Scroll of Mage's Wrath";
            Weight = 1;
            Stackable = true;
            Amount = amount;
        }

        public MagesWrath(Serial serial) : base(serial)
        {
        }

        public override void GetProperties(ObjectPropertyList list)
        {
            base.GetProperties(list);

            // Shows the cost and effect as a single tab-separated property line.
            list.Add(1060658, "Masterpiece Bonus \t{0}", "+1 Faster Casting (20 Points)");
        }

        public override void OnDoubleClick(Mobile from)
        {
            // The cursor opens only for a scroll inside the user's own backpack. OnTarget repeats
            // this check.
            if (!IsChildOf(from.Backpack))
            {
                from.SendLocalizedMessage(1060640); // This item must be in your backpack to use it.
                return;
            }

            from.Target = new WeaponTarget(this);
            from.SendMessage( "Empower which weapon?" );
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            // Version 0 is written alone, and Deserialize reads it back.
            writer.Write((int)0);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }

        private class WeaponTarget : Target
        {
            private MagesWrath m_MagesWrath;

            /// <summary>
            /// The target has a range of 2 tiles and does not allow ground targets. The scroll is
            /// kept here so OnTarget can check its location again and consume it.
            /// </summary>
            public WeaponTarget(MagesWrath powder)
                : base(2, false, TargetFlags.None)
            {
                m_MagesWrath = powder;
            }

            protected override void OnTarget(Mobile from, object targeted)
            {
                if (targeted is BaseWeapon)
                {
                    BaseWeapon weapon = (BaseWeapon)targeted;


                    // Locations are checked again because items can move while the cursor is up.
                    // Example: a weapon with 30 points and CastSpeed 0 ends with CastSpeed 1 and
                    // 10 points.
                    if (weapon.IsChildOf(from.Backpack) && m_MagesWrath.IsChildOf(from.Backpack) && weapon.MasterPiecePoints >= 20)
                    {
                        // Any value below 1 passes this test. A weapon with CastSpeed -1 rises
                        // only to 0, so it would take a second scroll and another 20 points to
                        // reach 1.
                        if (weapon.Attributes.CastSpeed < 1)
                        {
                            from.FixedParticles(0x373A, 1, 8, 9916, 90, 3, EffectLayer.Head);
                            from.FixedParticles(0x373A, 1, 8, 9502, 90, 4, EffectLayer.Head);
                            from.PlaySound(0x210); //Curse9
                            from.FixedParticles(0x375A, 1, 17, 9903, 90, 4, EffectLayer.Head);
                            from.PlaySound(0x244); //Resurrect

                            weapon.Attributes.CastSpeed += 1;

                            weapon.MasterPiecePoints -= 20;

                            from.SendMessage("Your weapon gives you the power to cast faster");
                            m_MagesWrath.Consume();

                            if (weapon.Attributes.CastSpeed > 1)
                            {
                                weapon.Attributes.CastSpeed = 1;
                            }

                        }
                        else
                        {
                            from.SendMessage("That item has reached the maximum faster casting allowed");
                        }
                    }
                    else
                    {
                        // The message covers only a shortage of points (19 or fewer). A weapon
                        // with enough points that failed a backpack check gets no reply here.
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
    }
}
