/*
 * Defines a blessed, non-stackable item that deletes itself a set time after it is created. It
 * stores an activation date and a lifetime. A timer running every five seconds refreshes the
 * countdown tooltip and calls DoExpire once the deadline has passed, which tells a carrying player
 * before deleting the item. Loading restores both values, then either expires the item at once or
 * starts the timer again. A lifetime of zero turns expiry off in both DoExpire and the timer.
 */
using System;
using Server.Network;
using Server.Prompts;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Accounting;

namespace Server.Items
{
    public class baseexpirekey : Item
    {
        /// <summary>
        /// Lifetime measured from m_activatedate; zero means the item never expires.
        /// </summary>
        private TimeSpan m_expiretime;

        /// <summary>
        /// Set from local DateTime.Now at construction and restored on load.
        /// </summary>
        private DateTime m_activatedate;

        public override TimeSpan DecayTime
        {
            get{ return TimeSpan.FromDays( 1.0 ); }
        }

		/// <summary>
		/// the time when this item expires
		/// </summary>
        [CommandProperty(AccessLevel.GameMaster)]
        public DateTime ExpireDate
        {
            get
            {
                // Example: activated at 10:00 with the default 1.5-hour lifetime gives 11:30.
                return this.m_activatedate + this.m_expiretime;
            }
        }

		/// <summary>
		/// time when this item began ticking
		/// </summary>
        [CommandProperty(AccessLevel.GameMaster)]
        public DateTime ActivateDate
        {
            get
            {
                return this.m_activatedate;
            }
        }

		/// <summary>
		/// timespan of how long the item is set to be alive
		/// </summary>
        [CommandProperty(AccessLevel.GameMaster)]
		public TimeSpan ExpireTime
		{
			get 
			{
				return this.m_expiretime;
			}
			set
			{
                                    this.m_expiretime = value;
									this.Modify();

			}
		}

        [Constructable]
        public baseexpirekey(string name, int itemid, int hue): base(itemid)
        {
            this.Name = name;
            // This constructor uses a default lifetime of 1.5 hours.
            this.m_expiretime = TimeSpan.FromHours(1.5);
            this.Hue = hue;
            this.Stackable = false;
            this.Weight = 1.0;
            this.LootType = LootType.Blessed;
            this.m_activatedate = DateTime.Now;
            // Each item starts its own timer, whose first tick comes right away.
            new InternalTimer(this).Start();
        }

        [Constructable]
        public baseexpirekey(string name, int itemid, int hue, TimeSpan expire): base(itemid)
        {
            this.Name = name;
            this.m_expiretime = expire;
            this.Hue = hue;
            this.Stackable = false;
            this.Weight = 1.0;
            this.LootType = LootType.Blessed;
            this.m_activatedate = DateTime.Now;
            new InternalTimer(this).Start();
        }

        public override void GetProperties(ObjectPropertyList list)
        {
            base.GetProperties(list);

            // Time left, which becomes negative after the deadline; the cast drops fractions, so
            // 90 minutes shows as 5400.
            TimeSpan timeleft = this.m_activatedate + this.m_expiretime - DateTime.Now;

            int totalseconds = (int)timeleft.TotalSeconds;

            list.Add( 1072517, totalseconds.ToString() ); //Trammel: Expires In:~1_VAL~
        }

        public baseexpirekey( Serial serial ): base( serial )
        {
        }

        /// <summary>
        /// Returns true only when it has deleted the item.
        /// </summary>
        public bool DoExpire()
        {
            //glitch preventation, mustnt be zero
            if (this.m_expiretime == TimeSpan.Zero) return false;

            // Uses a strict comparison, so the item expires only after the exact deadline has
            // passed.
            if (this.m_activatedate + this.m_expiretime < DateTime.Now)
            {
                //if it was carried by a player, notify him
                if (this.RootParentEntity != null && this.RootParentEntity is PlayerMobile)
                {
                    PlayerMobile m = this.RootParentEntity as PlayerMobile;
                    m.SendMessage("{0} has expired!", this.Name);
                }
                this.Delete();
                return true;
            }
            return false;
        }

        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );
            writer.Write(0); //version
            writer.Write(this.m_expiretime);
            // Written in the same order that Deserialize reads: version, lifetime, activation
            // date.
            writer.WriteDeltaTime(this.m_activatedate);
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
            this.m_expiretime = reader.ReadTimeSpan();
            this.m_activatedate = reader.ReadDeltaTime();
            // Expires at once on load when the deadline has already passed; otherwise the timer
            // starts again.
            if (!DoExpire())
                new InternalTimer(this).Start();
        }

        public class InternalTimer : Timer
        {
            baseexpirekey m_key;

            /// <summary>
            /// A zero delay and a five-second interval make the first check run right away.
            /// </summary>
            public InternalTimer(baseexpirekey key): base(TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(5))
            {
                this.m_key = key;
                this.Priority = TimerPriority.FiveSeconds;
            }

            protected override void OnTick()
            {
                // Stops for a missing or deleted item, or a zero lifetime, which never expires.
                if (this.m_key == null || this.m_key.Deleted || this.m_key.m_expiretime == TimeSpan.Zero)
                {
                    this.Stop();
                    return;
                }

                // Refreshing the properties each tick keeps the countdown in the tooltip current.
                this.m_key.InvalidateProperties();
                
                if (this.m_key.m_activatedate + this.m_key.m_expiretime < DateTime.Now)
                {
                    this.m_key.DoExpire();
                    // The timer stops after DoExpire has deleted the item.
                    this.Stop();
                }
            }
        }
    }
}
