/*
 * A blessed chocolate bunny that can be "eaten" repeatedly. A double-click from a living mobile
 * shows an overhead bite message and sets UseDelay; a delayed timer callback clears it ten seconds
 * later. Until then, further double-clicks only get a message telling the mobile to wait. UseDelay
 * is not serialized, so it starts false after a load. IsOwner reports whether a mobile owns the
 * house the bunny is in.
 */
using System;
using Server;
using Server.Mobiles;
using Server.Targeting;
using Server.Network;
using Server.Multis;

namespace Server.Items
{
    public class ChocolateBunny : Item
    {
        /// <summary>
        /// Set true on each bite and cleared only by ResetDelay. While it is true, OnDoubleClick
        /// takes the wait branch.
        /// </summary>
        public  bool UseDelay;
        [Constructable]
        public ChocolateBunny() : base(0x2125)
        {
            Name = "an everlasting chocolate bunny";
            LootType = LootType.Blessed;
            // One of three hues is chosen at random when the bunny is created.
            Hue = Utility.RandomList(1150, 1190, 1192);
            Weight = 1.0;

        }

        /// <summary>
        /// Returns true only when the bunny is inside a house and that house reports the mobile as
        /// owner. It returns false when no house is found at the bunny's location.
        /// </summary>
        public bool IsOwner(Mobile mob)
        {
            BaseHouse house = BaseHouse.FindHouseAt(this);

            return (house != null && house.IsOwner(mob));
        }

        public override void OnDoubleClick(Mobile from)
        {
            if (UseDelay)
          {
             from.SendMessage("You decide to wait before eating another piece of chocolate");
          }
            else if (!UseDelay && from.Alive && !from.Equals(null))
            {
                UseDelay = true;
             from.LocalOverheadMessage( MessageType.Regular, 0x03F, true, "*You bite off a chunk of chocolate from the bunny*" );
             // The timer clears the flag after ten seconds. Nothing else resets it while the
             // server runs.
             Timer.DelayCall(TimeSpan.FromSeconds(10.0), new TimerCallback(ResetDelay));
            }
        }

        public void ResetDelay()
        {
            UseDelay = false;
        }

        public override void GetProperties(ObjectPropertyList list)
        {
            base.GetProperties(list);
            list.Add(1060658, "Easter \t2011");
        }

        public ChocolateBunny(Serial serial) : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
    }
 }
