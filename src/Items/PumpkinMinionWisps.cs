/*
 * Two short-lived ground hazards placed by an exploding wisp, each driven by a one-second
 * repeating timer started in its constructor. On every tick a column deletes itself once its
 * lifetime has passed. Otherwise it damages each living, non-blessed mobile on its own tile,
 * except PumpkinKing and ExpiringWispOfMagic. The poison version deals pure poison damage and
 * applies lethal poison, while the curse version deals pure energy damage and calls the weapon and
 * spell Mute helpers. Neither saves any data, and both delete themselves when loaded, so none
 * outlive a restart.
 */
using System;
using System.Collections;
using Server.Network;
using Server.Spells;
using Server.Targeting;
using Server.Mobiles;

namespace Server.Items
{
	public class PoisonColumn : Item
	{
		/// <summary>
		/// Lifetime measured from m_Created. It is checked on each tick rather than enforced by a
		/// separate timer.
		/// </summary>
		private TimeSpan m_Duration;
		private int m_MinDamage;
		private int m_MaxDamage;
		/// <summary>
		/// Used only when triggering items; mobile damage always names the victim as its own
		/// source.
		/// </summary>
		private Mobile m_Owner;
		private DateTime m_Created;
		/// <summary>
		/// Kept so OnAfterDelete can stop the repeating tick once the column is gone.
		/// </summary>
		private Timer m_Timer;

		[CommandProperty( AccessLevel.GameMaster )]
		public TimeSpan Duration
		{
			get { return m_Duration; }
			set { m_Duration = value; }
		}

		[CommandProperty( AccessLevel.GameMaster )]
		public Mobile Owner
		{
			get { return m_Owner; }
			set { m_Owner = value; }
		}

		[CommandProperty( AccessLevel.GameMaster )]
		public int MinDamage
		{
			get { return m_MinDamage; }
			// Clamps to at least 1, so 0 becomes 1. The constructor writes m_MinDamage directly,
			// so these clamps only apply to later edits.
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
			get { return m_MaxDamage; }
			// Clamps to at least 1 and at least MinDamage, so with MinDamage 5 a value of 3
			// becomes 5. The order of edits to the two properties therefore matters.
			set
			{
				if ( value < 1 )
					value = 1;

				if ( value < MinDamage )
					value = MinDamage;

				m_MaxDamage = value;
			}
		}

		[Constructable]
		public PoisonColumn() : this( null, TimeSpan.FromSeconds( 5 ), 5, 15)
		{
		}

		public override string DefaultName { get { return "spell residue"; } }

		[Constructable]
		public PoisonColumn( Mobile powner, TimeSpan duration, int minDamage, int maxDamage ) :  base( 0x3709 )
		{
			Hue = 1155;
			Movable = false;

			m_MinDamage = minDamage;
			m_MaxDamage = maxDamage;
			m_Created = DateTime.Now;
			m_Duration = duration;
			m_Owner = powner;

			// The first tick fires at once, then one fires every second until OnAfterDelete stops
			// the timer.
			m_Timer = Timer.DelayCall( TimeSpan.Zero, TimeSpan.FromSeconds( 1.0 ), new TimerCallback( OnTick ) );
		}
		
		public override void OnAfterDelete()
		{
			if( m_Timer != null )
				m_Timer.Stop();
		}

		private void OnTick()
		{
			DateTime now = DateTime.Now;
			// Elapsed wall-clock time since creation. With a 5-second duration, the column damages
			// on roughly six ticks before a later tick deletes it.
			TimeSpan timeSpan = now - m_Created;

			if ( timeSpan > m_Duration )
			{
				Delete();
				return;
			}

			ArrayList targets = new ArrayList();

			// Range 0 limits the scan to objects standing on the column's own tile.
			foreach ( object o in this.GetObjectsInRange( 0 ) )
			{
				// Only mobiles are collected, and the boss and its wisps are skipped.
				if (o is Mobile && !(o is PumpkinKing) && !(o is ExpiringWispOfMagic))
					targets.Add( o );
			}

			// Targets are gathered first and damaged in a second pass, so damage never runs while
			// the range enumeration is open.
			for (int i = 0; i < targets.Count; ++i)
			{
				if ( targets[i] is Mobile )
				{
					Mobile m = targets[i] as Mobile;

					if (!m.Blessed && m.Alive)
						Damage(m);
				}
				else if ( targets[i] is Item)
				{
					((Item)targets[i]).Trigger( m_Owner, this, TriggerType.Enter );
				}
			}
		}

		public void Damage( Mobile m )
		{
			if (m == null)
				return;

			// Deals a random amount within MinDamage..MaxDamage as 100% poison damage, with the
			// victim passed as its own damager.
			AOS.Damage( m, m, Utility.RandomMinMax( MinDamage, MaxDamage ), 0, 0, 0, 100, 0 );
			m.SendMessage("The magical residue damages you. You have been poisoned.");
			// Lethal poison is reapplied on every tick the victim stays on the tile.
			m.ApplyPoison(m, Poison.Lethal);
		}

		public PoisonColumn( Serial serial ) : base( serial )
		{
		}

		/// <summary>
		/// Nothing is written here; Deserialize deletes the column on load.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
		}

		public override void Deserialize( GenericReader reader )
		{
			Delete();
		}
	}
		
	/// <summary>
	/// Same lifecycle, fields and targeting as PoisonColumn. Only the hue, the damage type and the
	/// after-effect differ.
	/// </summary>
	public class CurseColumn : Item
	{
		private TimeSpan m_Duration;
		private int m_MinDamage;
		private int m_MaxDamage;
		private Mobile m_Owner;
		private DateTime m_Created;
		private Timer m_Timer;

		[CommandProperty( AccessLevel.GameMaster )]
		public TimeSpan Duration
		{
			get { return m_Duration; }
			set { m_Duration = value; }
		}

		[CommandProperty( AccessLevel.GameMaster )]
		public Mobile Owner
		{
			get { return m_Owner; }
			set { m_Owner = value; }
		}

		[CommandProperty( AccessLevel.GameMaster )]
		public int MinDamage
		{
			get { return m_MinDamage; }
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
			get { return m_MaxDamage; }
			set
			{
				if ( value < 1 )
					value = 1;

				if ( value < MinDamage )
					value = MinDamage;

				m_MaxDamage = value;
			}
		}

		[Constructable]
		public CurseColumn() : this( null, TimeSpan.FromSeconds( 5 ), 5, 15)
		{
		}

		public override string DefaultName { get { return "spell residue"; } }

		[Constructable]
		public CurseColumn( Mobile powner, TimeSpan duration, int minDamage, int maxDamage ) :  base( 0x3709 )
		{
			Hue = 1163;
			Movable = false;

			m_MinDamage = minDamage;
			m_MaxDamage = maxDamage;
			m_Created = DateTime.Now;
			m_Duration = duration;
			m_Owner = powner;

			m_Timer = Timer.DelayCall( TimeSpan.Zero, TimeSpan.FromSeconds( 1.0 ), new TimerCallback( OnTick ) );
		}
		
		public override void OnAfterDelete()
		{
			if( m_Timer != null )
				m_Timer.Stop();
		}

		private void OnTick()
		{
			DateTime now = DateTime.Now;
			TimeSpan timeSpan = now - m_Created;

			if ( timeSpan > m_Duration )
			{
				Delete();
				return;
			}

			ArrayList targets = new ArrayList();

			foreach ( object o in this.GetObjectsInRange( 0 ) )
			{
				if (o is Mobile && !(o is PumpkinKing) && !(o is ExpiringWispOfMagic))
					targets.Add( o );
			}

			for (int i = 0; i < targets.Count; ++i)
			{
				if ( targets[i] is Mobile )
				{
					Mobile m = targets[i] as Mobile;

					if (!m.Blessed && m.Alive)
						Damage(m);
				}
				else if ( targets[i] is Item)
				{
					((Item)targets[i]).Trigger( m_Owner, this, TriggerType.Enter );
				}
			}
		}

		public void Damage(Mobile m)
		{
			if (m == null)
				return;

			// Deals 100% energy damage, then calls both Mute helpers with the same arguments, 15
			// and 4.0.
			AOS.Damage(m, m, Utility.RandomMinMax(MinDamage, MaxDamage), 0, 0, 0, 0, 100);
			m.SendMessage("The magical residue damages you. You feel slow.");
			BaseWeapon.Mute( m, 15, 4.0 );
			Spell.Mute( m, 15, 4.0 );
		}

		public CurseColumn( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
		}

		/// <summary>
		/// Loading deletes the column, which matches the empty Serialize.
		/// </summary>
		public override void Deserialize( GenericReader reader )
		{
			Delete();
		}
	}
}
