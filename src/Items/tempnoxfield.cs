/*
 * Implements a temporary poison tile that cannot be moved. Once per second it checks its own
 * square until its lifetime runs out, then deletes itself. On each tick it poisons and damages
 * mobiles standing on the tile and fires an Enter trigger on items there. When an owner is set,
 * the owner's ShouldHarm picks the victims and the owner is credited with the harm; without an
 * owner, HarmItem.ShouldHarm decides. Nothing is saved, and a loaded copy deletes itself, so a
 * field lasts only within one run of the world.
 */
using System;
using System.Collections;
using Server;
using Server.Mobiles;
using Server.Targeting;
using Server.Spells;

namespace Server.Items
{
    public class tempnoxfield : Item
    {
        private TimeSpan m_Duration;

        [CommandProperty( AccessLevel.GameMaster )]
        public TimeSpan Duration
        {
            get{ return m_Duration; }
            set{ m_Duration = value; }
        }

        private Mobile m_Owner;

        [CommandProperty( AccessLevel.GameMaster )]
        public Mobile Owner
        {
            get{ return m_Owner; }
            set{ m_Owner = value; }
        }

        private int m_MinDamage, m_MaxDamage;

        [CommandProperty( AccessLevel.GameMaster )]
        public int MinDamage
        {get{ return m_MinDamage; }
            set{ m_MinDamage = Math.Max( 1, value ); }
        }
		[CommandProperty( AccessLevel.GameMaster )]
        public int MaxDamage
        {get{ return m_MaxDamage; }
            // Raises the value to at least MinDamage and at least 1, so a MinDamage set later is
            // not re-checked against it. The constructor assigns both fields directly, so its
            // arguments bypass these clamps.
            set{ m_MaxDamage = Math.Max( 1, Math.Max( m_MinDamage, value ) ); }
        }

        private DateTime m_Created;
        private Timer m_Timer;

        [Constructable]
        public tempnoxfield() : this( null, TimeSpan.FromSeconds( 10.0 ), 5, 15 )
        {
        }

        public override string DefaultName
        {
            get { return "poison"; }
        }


        [Constructable]
        public tempnoxfield( Mobile powner, TimeSpan duration, int minDamage, int maxDamage ) : base( 0x3915 )
        {
            Movable = false;

            m_MinDamage = minDamage;
            m_MaxDamage = maxDamage;

            // The field's age is measured from this creation time and compared with Duration on
            // every tick.
            m_Created = DateTime.Now;
            m_Duration = duration;
           m_Owner = powner;

            // A zero first delay and a one-second interval give one pass per second for as long as
            // the field lives.
            m_Timer = Timer.DelayCall(TimeSpan.Zero, TimeSpan.FromSeconds(1.0), new TimerCallback(OnTick));
        }

        public override void OnAfterDelete()
        {
            if (m_Timer != null)
                m_Timer.Stop();
        }

        private void OnTick()
        {
            DateTime now = DateTime.Now;
            TimeSpan d = now - m_Created;

            // The comparison is strict, so a tick that lands exactly at the duration still acts.
            // The first tick after that deletes the field, and OnAfterDelete then stops the timer.
            if (d > m_Duration)
            {
                Delete();
                return;
            }

            // The objects on this square are gathered first, so the range enumeration is finished
            // before any damage or trigger runs.
            ArrayList toDamage = new ArrayList();

            foreach (object o in this.GetObjectsInRange(0))
            {
                if (o is Mobile || o is Item)
                    toDamage.Add(o);
            }

            for (int i = 0; i < toDamage.Count; i++)
            {
                if (toDamage[i] is Mobile)
                {
                    Mobile m = toDamage[i] as Mobile;

                    if (m_Owner != null)
                    {
                        if (m_Owner.ShouldHarm(m))
                        {
                            m_Owner.DoHarmful(m);
                            Damage(m);
                        }
                    }
                    else
                    {
                        if (HarmItem.ShouldHarm(m))
                            Damage(m);
                    }
                }
                else if (toDamage[i] is Item)
                {
                    ((Item)toDamage[i]).Trigger(m_Owner, this, TriggerType.Enter);
                }
            }
        }

        public void Damage(Mobile m)
        {
            if (m == null)
                return;

            m.PlaySound( 0x474 );
            // Applies Lethal poison, then damage of RandomMinMax(MinDamage, MaxDamage), which is 5
            // to 15 for a default field. All of it goes in the poison share of AOS.Damage.
            m.ApplyPoison(m_Owner, Poison.Lethal );
            AOS.Damage(m, m_Owner, Utility.RandomMinMax(MinDamage, MaxDamage), 0, 0, 0, 100, 0);
        }

        public tempnoxfield(Serial serial) : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
        }

        public override void Deserialize(GenericReader reader)
        {
      // Fields are never restored after a load, which matches the empty Serialize that writes
      // nothing to read back.
      Delete();
        }
    }
}
