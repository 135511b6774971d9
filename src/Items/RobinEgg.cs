/*
 * A house decoration that summons a short-lived flock of robins. A double-click requires the egg
 * to be locked down and the user to be within two tiles. If no flock is active, it creates five
 * Robin creatures around the user, plays one of three bird sounds and sets IsSpawned. A ten-second
 * timer then clears IsSpawned. Each Robin deletes itself seven seconds after creation, so a flock
 * is gone before the egg can be used again.
 */
using System;
using System.Collections;
using Server;
using Server.Mobiles;
using Server.Targeting;
using Server.Network;
using Server.Multis;

namespace Server.Items
{

    public class RobinEgg : Item
    {
       /// <summary>
       /// Prevents flocks from stacking: it stays true from a successful use until ResetSpawn runs.
       /// It is not saved, so it is false after a load.
       /// </summary>
       public bool IsSpawned;
       private ArrayList spawns = new ArrayList();

        [Constructable]
        public RobinEgg() : base(Utility.RandomList(5928, 2538, 3884))

        {
            Hue = 1165;
            LootType = LootType.Blessed;
            Name = "a robin's egg";
            Weight = .5;

        }

        public bool IsOwner(Mobile mob)
        {
            BaseHouse house = BaseHouse.FindHouseAt(this);

            return (house != null && house.IsOwner(mob));
        }

        public override void OnDoubleClick(Mobile from)
        {
            if (!this.IsLockedDown)
            {
                from.SendLocalizedMessage(502693); // That must be locked down to use it.
                return;
            }

            if (!from.InRange(this, 2))
            {
                from.SendMessage("You are too far away");
                return;
            }

            if (!IsSpawned && from.Alive && !from.Equals(null))
            {
                IsSpawned = true;

                Map map = from.Map;
                int xLoc = from.X + Utility.RandomMinMax(-2, 2);
                int yLoc = from.Y + Utility.RandomMinMax(-2, 2);
                int zLoc = from.Z;

                for (int i = 0; i < 5; i++)
                {
                    BaseCreature spawned = new Robin();

                    // Makes the user the summoner of each robin.
                    spawned.SummonMaster = from;

                    // Each robin gets its own random offset of up to two tiles in each direction,
                    // at the user's Z.
                    xLoc = from.X + Utility.RandomMinMax(-2, 2);
                    yLoc = from.Y + Utility.RandomMinMax(-2, 2);
                    zLoc = from.Z;
                    // If the chosen spot cannot hold a mobile, the robin is placed on the user's
                    // own tile instead.
                    if (map.CanSpawnMobile( (xLoc), (yLoc), (zLoc) ) )
                    {
                        spawned.MoveToWorld(new Point3D(xLoc, yLoc, zLoc), Map);
                    }
                    else
                        spawned.MoveToWorld((Point3D)(from.Location), from.Map);

                    spawns.Add(spawned);
                }

                from.SendMessage("The egg seems to have attracted a group of robins");
                from.PlaySound (Utility.RandomList(0x019, 0x01d, 0x01f));
                // After ten seconds ResetSpawn allows the next flock.
                Timer.DelayCall(TimeSpan.FromSeconds(10.0), new TimerCallback(ResetSpawn));

            }
        }

        public void ResetSpawn()
        {
            IsSpawned = false;
        }

        public override void GetProperties(ObjectPropertyList list)
        {
            base.GetProperties(list);
            list.Add(1060658, "Easter \t2011");
        }

        public RobinEgg(Serial serial) : base(serial)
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
