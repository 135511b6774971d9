/*
 * A ball that can be thrown at another mobile. Double-clicking a ball inside your own pack opens a
 * target cursor with a range of 25 tiles. Picking a mobile calls Throw, which shows a moving
 * effect and then, depending on the catcher's dexterity, either drops the ball into the catcher's
 * backpack or leaves it on the ground at their location. A FootballPlayer that walks over a loose
 * ball picks it up, and FootballPlayer's AI calls Throw directly to pass the ball.
 */
using System;
using Server;
using Server.Mobiles;
using Server.Network;
using Server.Targeting;
using Server.Gumps;

namespace Server.Items
{
    public class FootBall : Item
    {
        #region Constructors
        [Constructable]
        public FootBall()
            : base( 2481)
        {
            Weight = 1;
            Name = "a football";
        }
        #endregion

        public FootBall(Serial serial)
            : base(serial)
        {
        }

        public override void OnDoubleClick(Mobile from)
        {
            if (from == null) return;
            // Only the carrier can start a throw. A ball on the ground or in another mobile's pack
            // ignores the double-click.
            if (!IsChildOf(from)) return;
            from.Target = new InternalTarget(from, this);
        }

        public void Throw(Mobile from, Mobile to)
        {
            if (from == null || to == null || to.Backpack == null) return;
            Effects.SendMovingEffect(from, to, this.ItemID, 18, 1, false, false, 0, 0);

            // The catch chance is Dex out of 200. A catcher with 100 Dex succeeds when the roll
            // (0–199) is below 100, which is half the time; with 200 or more Dex the catch always
            // succeeds.
            if (Utility.Random(200) < to.Dex)
            {
                to.SendMessage("{0} Throws you the ball and you catch it!", from.Name);
                from.SendMessage("{0} catches the ball", to.Name);
                to.Backpack.DropItem(this);
            }
            else
            {
                to.SendMessage("{0} Throws you the ball and you fail to catch it!", from.Name);
                from.SendMessage("{0} fails at catching the ball", to.Name);
                // A missed ball is left in the world at the target's location, where OnMoveOver
                // lets a FootballPlayer pick it up.
                this.MoveToWorld(to.Location, to.Map);
            }
        }

        public override bool OnMoveOver(Mobile m)
        {
            // Only FootballPlayer mobiles pick the ball up by walking over it. Returning true
            // means the move itself is never blocked.
            if (m != null && m is FootballPlayer && m.Backpack != null)
            {
                m.Backpack.DropItem(this);
            }
            return true;
        }

        #region Deserialization/Serialization
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);//version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
        #endregion

        #region InternalTarget
        private class InternalTarget : Target
        {
            private FootBall m_Owner;
            private Mobile m_Thrower;
            /// <summary>
            /// Range 25 with ground targeting off, so only objects can be picked.
            /// </summary>
            public InternalTarget(Mobile thrower, FootBall owner) : base(25, false, TargetFlags.None)
            {
                m_Owner = owner;
                m_Thrower = thrower;
                m_Thrower.SendMessage("Select player to throw at");
            }

            protected override void OnTarget(Mobile from, object o)
            {
                if (o is Mobile)
                {
                    Mobile to = (Mobile)o;
                    m_Owner.Throw(from, to);
                }
                else
                {
                    // Any target that is not a mobile, such as an item, ends the attempt with this
                    // message and the ball stays where it is.
                    from.SendMessage("Foul!");
                }
            }
        }
        #endregion
    }
}
