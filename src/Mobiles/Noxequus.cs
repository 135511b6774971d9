/*
 * Defines a tamable poison steed that spreads temporary poison fields in two ways. When its mount
 * ability fires, BeginNoxRide starts an InternalTimer for the rider, which drops a field under the
 * rider on each tick until the rider dismounts or 50 ticks pass. On its own melee hits it may
 * Contaminate the defender's tile and the eight tiles around it. The static m_Table maps each
 * rider to its running timer and is shared by BeginNoxRide, EndNoxRide, IsFiery and the timer.
 */
using System;
using System.Collections;
using Server.Misc;
using Server.Items;
using Server.Network;
using Server.Spells;

namespace Server.Mobiles
{
    [CorpseName( "a noxequus corpse" )]
    public class Noxequus : BaseMount
    {
        /// <summary>
        /// Keyed by rider. It holds at most one timer per rider, because BeginNoxRide stops any old
        /// timer before replacing it. The table is static, so it covers every steed.
        /// </summary>
        private static Hashtable m_Table = new Hashtable();

        public override TimeSpan MountAbilityDelay
        {
            get
            {
                return TimeSpan.FromMinutes( 5.0 );
            }
        }
        /// <summary>
        /// Returns true only when a ride starts: a 40 percent roll passes, and the attacker is on
        /// the rider's map within 18 tiles. MountAbilityDelay supplies 5 minutes to the base mount
        /// logic.
        /// </summary>
        public override bool DoMountAbility( int damage, Mobile attacker )
        {
            if ( Rider == null || attacker == null )
                return false;

            if ( 0.4 >= Utility.RandomDouble() && Rider.Map == attacker.Map && Rider.InRange( attacker, 18 ) )
            {
                Rider.SendMessage( "Your steed rears in the air as poisonous fumes errupt from its hoofs" );
                // The entry is keyed by Rider, and this steed is passed as the source that the
                // timer checks for null.
                BeginNoxRide( Rider, this );
                Rider.PlaySound( 0x0A9 );
                Rider.PlaySound( 0x1DD );

                Effects.SendLocationParticles( EffectItem.Create( Rider.Location, Rider.Map, EffectItem.DefaultDuration ), 0x36B0, 1, 14, 0, 7, 9915, 0 );

                return true;
            }
            else
            {
                return false;
            }
        }

        [Constructable]
        public Noxequus() : this( "a noxequus" )
        {
        }

        [Constructable]
        public Noxequus( string name ) : base( name, 0x319, 0x3EBB, AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
        {
            BaseSoundID = 0xA8;

            Hue = 63;
            SetStr( 376, 400 );
            SetDex( 91, 120 );
            SetInt( 291, 300 );

            SetHits( 220, 260 );

            SetDamage( 11, 30 );

            SetDamageType( ResistanceType.Physical, 20 );
            SetDamageType( ResistanceType.Poison, 80 );

            SetResistance( ResistanceType.Physical, 55, 75 );
            SetResistance( ResistanceType.Fire, 30, 45 );
            SetResistance( ResistanceType.Cold, 15, 35 );
            SetResistance( ResistanceType.Poison, 80, 120);
            SetResistance( ResistanceType.Energy, 15, 35 );

            SetSkill( SkillName.MagicResist, 100.0, 120.0 );
            SetSkill( SkillName.Tactics, 100.0 );
            SetSkill( SkillName.Wrestling, 100.0 );

            Fame = 20000;
            Karma = -20000;

            // Taming requires 106.0 skill and uses two control slots.
            Tamable = true;
            ControlSlots = 2;
            MinTameSkill = 106.0;
        }
        public override void GenerateLoot()
        {
            PackItem( new Nightshade( Utility.RandomMinMax(151, 300) ) );
            PackItem( new Ruby( Utility.RandomMinMax(16,30) ) );
        }
        public override bool HasBreath { get { return true; } } 
        /// <summary>
        /// Lethal immunity matches the Lethal poison its fields apply.
        /// </summary>
        public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
        public override FoodType FavoriteFood{ get{ return FoodType.Meat; } }
        public override PackInstinct PackInstinct{ get{ return PackInstinct.Equine; } }
        public override int BreathPoisonDamage { get { return 100; } }
        public override int BreathFireDamage { get { return 0; } }
        public override int BreathEffectHue { get { return 63; } }

        public override void OnGaveMeleeAttack( Mobile defender )
        {
            base.OnGaveMeleeAttack( defender );

            // A 10 percent chance on each melee hit it lands.
            if( 0.1 >= Utility.RandomDouble() )
                Contaminate( defender );
        }

        public static void BeginNoxRide( Mobile m, Mobile from )
        {

            // Stopping before replacing means a repeat trigger restarts the 50-tick count instead
            // of running two timers.
            Timer t = (Timer)m_Table[m];
            if ( t != null )
                t.Stop();

            t = new InternalTimer( from, m );
            m_Table[m] = t;

            t.Start();
        }

        public static void EndNoxRide( Mobile m )
        {
            if ( m == null )
                return;

            // Stops the timer and removes the entry. A rider with no entry still receives the end
            // message.
            Timer t = (Timer)m_Table[m];
            if ( t != null )
                t.Stop();

            if ( m_Table.Contains( m ) )
                m_Table.Remove( m );

            m.SendMessage( "Your steed's poison fury ends" );
        }

        /// <summary>
        /// True while a ride timer is registered for the mobile, from BeginNoxRide until
        /// EndNoxRide.
        /// </summary>
        public static bool IsFiery( Mobile m )
        {
            return m_Table.Contains( m );
        }

        private class InternalTimer : Timer
        {
            private Mobile m_From;
            private Mobile m_Mobile;
            private int m_Count;

            /// <summary>
            /// The interval is 0.1 seconds, but the TwoFiftyMS priority governs how often the timer
            /// is actually processed.
            /// </summary>
            public InternalTimer( Mobile from, Mobile m ) : base( TimeSpan.FromSeconds( 0.1 ), TimeSpan.FromSeconds( .1 ) )
            {
                m_From = from;
                m_Mobile = m;
                Priority = TimerPriority.TwoFiftyMS;
            }

            protected override void OnTick()
            {
                // A missing rider or source stops the timer without touching m_Table.
                if (m_Mobile == null || m_From == null)
                {
                    this.Stop();
                    return;
                }
                if (!m_Mobile.Mounted )
                {
                    EndNoxRide(m_Mobile);
                }
                m_Mobile.PlaySound( 0x205 );

                Map map = m_Mobile.Map;

                int x = m_Mobile.X;
                int y = m_Mobile.Y;

                // No field is placed where CheckMulti reports a multi. Each field is owned by the
                // rider, lasts 20 seconds and deals 5 to 15, so the rider's ShouldHarm decides its
                // victims.
                if (!SpellHelper.CheckMulti( new Point3D( x, y, m_Mobile.Z ), map ))
                {
                    Point3D p = new Point3D( x, y, m_Mobile.Z );
                    Item n = new tempnoxfield( m_Mobile, TimeSpan.FromSeconds( 20.0 ), 5, 15 );
                    n.MoveToWorld( p, map );
                }

                // Counts every tick, and the 50th ends the ride through EndNoxRide, which stops
                // this timer and drops the table entry.
                if( ++m_Count ==50 )
                    EndNoxRide( m_Mobile );
            }
        }

        /// <summary>
        /// Lays up to nine fields at the defender's Z. The defender's own tile gets 20 to 30 damage
        /// and each of the eight neighbors gets 10 to 20. All last 20 seconds and are owned by the
        /// steed, and each tile is skipped on its own when CheckMulti reports a multi there.
        /// </summary>
        public void Contaminate( Mobile from )
        {
            PlaySound( 0x22F );

            from.PlaySound( 0x474 );

            Map map = from.Map;
            
            int x = from.X;
            int y = from.Y;
            if (!SpellHelper.CheckMulti( new Point3D( x, y, from.Z ), map ))
            {
                Point3D p = new Point3D( x, y, from.Z );
                Item n = new tempnoxfield( this, TimeSpan.FromSeconds( 20.0 ), 20, 30 );
                n.MoveToWorld( p, map );
            }

            // The neighbors are the four orthogonal offsets followed by the four diagonals. Only
            // the center tile's damage range differs.
            x = from.X + 1;
            y = from.Y;
            if (!SpellHelper.CheckMulti( new Point3D( x, y, from.Z ), map ))
            {
                Point3D p = new Point3D( x, y, from.Z );
                Item n = new tempnoxfield( this, TimeSpan.FromSeconds( 20.0 ), 10, 20 );
                n.MoveToWorld( p, map );
            }

            x = from.X - 1;
            y = from.Y;
            if (!SpellHelper.CheckMulti( new Point3D( x, y, from.Z ), map ))
            {
                Point3D p = new Point3D( x, y, from.Z );
                Item n = new tempnoxfield( this, TimeSpan.FromSeconds( 20.0 ), 10, 20 );
                n.MoveToWorld( p, map );
            }
            x = from.X;
            y = from.Y + 1;
            if (!SpellHelper.CheckMulti( new Point3D( x, y, from.Z ), map ))
            {
                Point3D p = new Point3D( x, y, from.Z );
                Item n = new tempnoxfield( this, TimeSpan.FromSeconds( 20.0 ), 10, 20 );
                n.MoveToWorld( p, map );
            }
            x = from.X;
            y = from.Y - 1;
            if (!SpellHelper.CheckMulti( new Point3D( x, y, from.Z ), map ))
            {
                Point3D p = new Point3D( x, y, from.Z );
                Item n = new tempnoxfield( this, TimeSpan.FromSeconds( 20.0 ), 10, 20 );
                n.MoveToWorld( p, map );
            }
            x = from.X + 1;
            y = from.Y + 1;
            if (!SpellHelper.CheckMulti( new Point3D( x, y, from.Z ), map ))
            {
                Point3D p = new Point3D( x, y, from.Z );
                Item n = new tempnoxfield( this, TimeSpan.FromSeconds( 20.0 ), 10, 20 );
                n.MoveToWorld( p, map );
            }
            x = from.X + 1;
            y = from.Y - 1;
            if (!SpellHelper.CheckMulti( new Point3D( x, y, from.Z ), map ))
            {
                Point3D p = new Point3D( x, y, from.Z );
                Item n = new tempnoxfield( this, TimeSpan.FromSeconds( 20.0 ), 10, 20 );
                n.MoveToWorld( p, map );
            }
            x = from.X - 1;
            y = from.Y + 1;
            if (!SpellHelper.CheckMulti( new Point3D( x, y, from.Z ), map ))
            {
                Point3D p = new Point3D( x, y, from.Z );
                Item n = new tempnoxfield( this, TimeSpan.FromSeconds( 20.0 ), 10, 20 );
                n.MoveToWorld( p, map );
            }
            x = from.X - 1;
            y = from.Y - 1;
            if (!SpellHelper.CheckMulti( new Point3D( x, y, from.Z ), map ))
            {
                Point3D p = new Point3D( x, y, from.Z );
                Item n = new tempnoxfield( this, TimeSpan.FromSeconds( 20.0 ), 10, 20 );
                n.MoveToWorld( p, map );
            }
        }

        public Noxequus( Serial serial ) : base( serial )
        {
        }

        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );
            writer.Write( (int) 0 );
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );
            reader.ReadInt();
            // Restores the default sound 0xA8 when the loaded data has no positive sound ID.
            if ( BaseSoundID <= 0 )
                BaseSoundID = 0xA8;
        }
    }
}
