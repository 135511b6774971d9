/*
 * Implements an idol item that hurts whoever stands on it. The constructor and Deserialize each
 * start a repeating timer. On each tick, OnTick compares the idol's age with Duration, switches
 * the graphic through Drying once more than half the lifetime has passed, and damages qualifying
 * mobiles on its tile. OnMoveOver damages anyone stepping onto it, and both paths share Damage,
 * which draws from MinDamage..MaxDamage. The item deletes itself once its age exceeds Duration,
 * and OnAfterDelete stops the timer.
 */
using System;
using Server;
using Server.Mobiles;
using System.Collections;

namespace Server.Items
{
	public class BloodBeastIdol : Item
	{
		private TimeSpan m_Duration;
		private int m_MinDamage, m_MaxDamage;
		private DateTime m_Created;
		/// <summary>
		/// Not serialized; after a reload the first tick, which fires at once, sets it again from
		/// the elapsed time.
		/// </summary>
		private bool m_Drying;

		private Timer m_Timer;

		[CommandProperty( AccessLevel.GameMaster )]
		public bool Drying
		{
			get{ return m_Drying; }
			// Setting the flag also swaps ItemID between the two graphics, so the look follows the
			// flag.
			set
			{
				m_Drying = value;

				if ( m_Drying )
					ItemID = 0x122A;
				else
					ItemID = 0x122B;
			}
		}

		[CommandProperty( AccessLevel.GameMaster )]
		public TimeSpan Duration
		{
			get{ return m_Duration; }
			set{ m_Duration = value; }
		}

		[CommandProperty( AccessLevel.GameMaster )]
		public int MinDamage
		{
			get{ return m_MinDamage; }
			set
			{
				if ( value < 1 )
					value = 1;

				m_MinDamage = value;
			}
		}

		[CommandProperty( AccessLevel.GameMaster )]
		public int MaxDamage
		{
			get{ return m_MaxDamage; }
			set
			{
				if ( value < 1 )
					value = 1;

				// Keeps the range from inverting. The constructor writes the fields directly, so
				// these clamps apply only to later property sets.
				if ( value < MinDamage )
					value = MinDamage;

				m_MaxDamage = value;
			}
		}

		[Constructable]
		public BloodBeastIdol() : this( TimeSpan.FromSeconds( 3600 ), 20, 30 )
		{
		}

		[Constructable]
		public BloodBeastIdol( TimeSpan duration, int minDamage, int maxDamage ) : base( 0x2632 )
		{
			Name = "Blood Beast Idol";
			Hue = 1644;
			Movable = true;

			m_MinDamage = minDamage;
			m_MaxDamage = maxDamage;

			m_Created = DateTime.Now;
			m_Duration = duration;

			// Zero delay runs the first tick immediately, then every 300 seconds.
			m_Timer = Timer.DelayCall( TimeSpan.Zero, TimeSpan.FromSeconds( 5 * 60 ), new TimerCallback( OnTick ) );
		}

		public override void OnAfterDelete()
		{
			if ( m_Timer != null )
				m_Timer.Stop();
		}

		private void OnTick()
		{
			DateTime now = DateTime.Now;
			// Age is wall-clock time since creation. m_Created is saved, so time while the server
			// is down counts too.
			TimeSpan slice = now - m_Created;

			if ( slice > m_Duration )
			{
				Delete();
				return;
			}

			// True once age passes half the lifetime: with 3600 s, at age 2100 s, 2100 > 1500
			// remaining.
			if ( !Drying && slice > (m_Duration - slice) )
				Drying = true;

			// Targets are collected first and damaged after enumeration ends, since damage can
			// kill or move a mobile.
			ArrayList list = new ArrayList();

			foreach ( Mobile m in GetMobilesInRange( 0 ) )
			{
				BaseCreature c = m as BaseCreature;

				// Keeps living mobiles that are not dead bonded pets and are either not creatures,
				// or are controlled or summoned creatures; wild creatures are skipped.
				if ( m.Alive && !m.IsDeadBondedPet && (c == null || (c.Controlled || c.Summoned)) )
					list.Add( m );
			}
			for ( int i = 0; i < list.Count; ++i )
				Damage((Mobile)list[i]);
		}

		public override bool OnMoveOver( Mobile m )
		{
			Damage( m );
			// Returning true lets the mover onto the tile after being hit.
			return true;
		}

		public void Damage( Mobile m )
		{
			m.Damage( Utility.RandomMinMax( MinDamage, MaxDamage ) );
		}

		public BloodBeastIdol( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 ); // version
			writer.Write( m_Duration );
			writer.Write( m_MinDamage );
			writer.Write( m_MaxDamage );
			writer.Write( m_Created );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			m_Duration = reader.ReadTimeSpan();
			m_MinDamage = reader.ReadInt();
			m_MaxDamage = reader.ReadInt();
			m_Created = reader.ReadDateTime();
			// Timers are not saved, so loading restarts the periodic check.
			m_Timer = Timer.DelayCall( TimeSpan.Zero, TimeSpan.FromSeconds( 5 * 60 ), new TimerCallback( OnTick ) );
		}
	}
}
