/*
 * A house item that restores 15 hit points, stamina and mana to the user, then goes on a
 * two-minute cooldown that applies to everyone. A double-click passes, in order, the lockdown,
 * recent-combat, cooldown and one-tile range checks, and each failure returns with its own
 * message. Only after all four pass does it set UseDelay, apply the boost and schedule ResetDelay.
 * The graphic and hue are each picked at random on creation.
 */
using System;
using Server;
using Server.Mobiles;
using Server.Targeting;
using Server.Network;
using Server.Multis;
using Server.Spells;
using Server.Spells.Bushido;
using Server.Spells.Necromancy;
using Server.Spells.Ninjitsu;

namespace Server.Items
{
    public class SpringGrass : Item
    {
        /// <summary>
        /// Cooldown flag held per item, not per player. It is not serialized, so a load clears it.
        /// </summary>
        public bool UseDelay;
        [Constructable]
        public SpringGrass()
            : base( Utility.RandomList( 0xCAE, 0xCB0, 0xCB4, 0xCB6 ) )
      {
            Name = "a fresh sprig of springtime grass";
            LootType = LootType.Blessed;
            Hue = Utility.RandomList(0x48F, 0x48A, 0x483, 0x43);
            Weight = 1.0;
      }

        public bool IsOwner(Mobile mob)
        {
            BaseHouse house = BaseHouse.FindHouseAt(this);

            return (house != null && house.IsOwner(mob));
        }

      public override void OnDoubleClick( Mobile from )
      {
            if (!this.IsLockedDown)
            {
                from.SendLocalizedMessage(502693); // That must be locked down to use it.
                return;
            }
            // CheckCombat refuses use while the mobile counts as recently in combat, so the boost
            // cannot be used during a fight.
            if (Spells.SpellHelper.CheckCombat(from))
            {
                from.SendMessage("You must wait awhile after combat before using this item");
                return;
            }
            if (UseDelay)
            {
                from.SendMessage("This item has been used recently, try again later");
                return;
            }
            if (!from.InRange(this, 1))
            {
                from.SendMessage("You are too far away");
                return;
            }

          if ( !UseDelay && from.InRange(this, 1) && from.Alive && !from.Equals(null))
          {
             UseDelay = true;
            from.LocalOverheadMessage( MessageType.Regular, 0x03F, true, "* The fresh grass revitalizes you *" );
             // Each value is raised by 15. For example, a mobile at 40 hits is set to 55.
             from.Hits = from.Hits + 15;
             from.Stam = from.Stam + 15;
             from.Mana = from.Mana + 15;

             // Two minutes pass before anyone can use this item again.
             Timer.DelayCall(TimeSpan.FromMinutes(2.0), new TimerCallback(ResetDelay));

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

        public SpringGrass(Serial serial)
            : base(serial)
      {
      }

    public override void Serialize(GenericWriter writer)
      {
         base.Serialize( writer );

         writer.Write( (int) 0 ); // version
      }

      public override void Deserialize(GenericReader reader)
      {
         base.Deserialize( reader );

         int version = reader.ReadInt();
      }
   }
}
