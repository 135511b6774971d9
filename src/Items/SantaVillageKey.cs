/*
 * Defines a blessed key that, when double-clicked before its stored expiry, opens a short-lived
 * moongate at the user's feet leading to a fixed Trammel point. Expiry is checked on use and again
 * after every world load, and the key is deleted once it has passed. The gate is a nested,
 * dispellable Moongate whose own timer deletes it 15 seconds after creation, and any such gate
 * found after a load is removed right away.
 */
using System;
using Server.Items;

namespace Server.Items
{
    public class SantaVillageKey : Item
    {
        private DateTime m_ExpireDate;
        
        [Constructable]
        public SantaVillageKey()
            : base(0x100F)
        {
            Hue = 1151;
            Name = ("Key to Santa's Village");
            LootType = LootType.Blessed;
            m_ExpireDate = new DateTime(2012, 1, 1);
        }
		
        public override void OnDoubleClick(Mobile from)
        {
		// Expiry is tested first, so an expired key is consumed even where travel would be
		// blocked.
		if( DateTime.Now > m_ExpireDate )
        {
            from.SendMessage("I'm afraid Santa's Village is closed for the season, this key has expired!");
            this.Delete();
            return;
        }

        // Runs the recall travel check with no spell object, so the key obeys that check for the
        // user's current spot and map.
        if (!Server.Spells.Fourth.RecallSpell.CheckTravel(null, from.Location, from.Map, from, false))
        {
            from.SendMessage("You cannot use this now");
            return;
        }

        from.SendMessage("A portal opens to Santa's Village!");
        Server.Effects.PlaySound(from.Location, from.Map, 0x20E);
		
        // The destination is fixed in Trammel wherever the key is used.
        Moongate z = new InternalItem( new Point3D( 5254, 455, 16 ), Server.Map.Trammel );

        z.MoveToWorld( from.Location, from.Map );
        }
        public SantaVillageKey(Serial serial)
            : base(serial)
		{
		}
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
            // Version 0 is written before the expiry date, and Deserialize reads them back in the
            // same order.
            writer.Write(0);
			writer.Write(m_ExpireDate);
        }
        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            int version = reader.ReadInt();
			m_ExpireDate = reader.ReadDateTime();
        }

		public override void OnAfterLoad()
		{
			if (DateTime.Now > m_ExpireDate)
				Delete();
		}
		
		[Server.Misc.DispellableField]
        private class InternalItem : Moongate
        {
            public override bool ShowFeluccaWarning
            {
                get
                {
                    return Core.AOS;
                }
            }
            public override bool CheckTravel
            {
                get
                {
                    return true;
                }
            }

            public InternalItem(Point3D target, Map map)
                : base(target, map)
            {
                this.Map = map;
                this.Hue = 1152;

                this.Dispellable = true;

                var timer = new InternalTimer(this);
                timer.Start();
            }

            public InternalItem(Serial serial)
                : base(serial)
            {
            }

            public override void Serialize(GenericWriter writer)
            {
                base.Serialize(writer);
            }

            public override void Deserialize(GenericReader reader)
            {
                base.Deserialize(reader);
            }

			public override void OnAfterLoad()
			{
				// Deletes on load because the 15-second timer is not saved, so a restored gate
				// would otherwise never close.
				Delete();
			}

            private class InternalTimer : Timer
            {
                private readonly Item m_Item;

                public InternalTimer(Item item)
                    : base(TimeSpan.FromSeconds(15))
                {
                    Priority = TimerPriority.OneSecond;

                    this.m_Item = item;
                }

                protected override void OnTick()
                {
                    this.m_Item.Delete();
                }
            }
        }	
	}
}
