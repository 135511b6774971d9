/*
 * A short-lived turkey creature: it deletes itself fifteen minutes after construction, and again
 * whenever it is loaded from a save. On half of its melee hits it starts a peck timer that deals 2
 * damage a second for ten ticks. A static table keyed by defender keeps one running timer per
 * defender across all minions. A new peck stops and replaces the old timer, and each timer removes
 * its entry when it ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Server;
using Server.Mobiles;
using Server.Misc;
using Server.Items;
using Server.Network;

namespace Server.Mobiles
{
	[CorpseName( "the remains of a turkey minion" )]
	public class ExpiringTurkeyMinion : BaseCreature
	{
		[Constructable]
		public ExpiringTurkeyMinion ()
			: base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			this.Name = "a turkey minion";
			this.Body = 95;
			this.BaseSoundID = 402;

			this.SetStr( 96, 120 );
			this.SetDex( 86, 110 );
			this.SetInt( 51, 75 );

			this.SetHits( 258, 272 );

			this.SetDamage( 5, 7 );

			this.SetDamageType( ResistanceType.Physical, 100 );

			this.SetResistance( ResistanceType.Physical, 25, 30 );
			this.SetResistance( ResistanceType.Fire, 10, 20 );
			this.SetResistance( ResistanceType.Cold, 10, 30 );
			this.SetResistance( ResistanceType.Poison, 20, 30 );
			this.SetResistance( ResistanceType.Energy, 10, 20 );

			this.SetSkill( SkillName.MagicResist, 50.1, 65.0 );
			this.SetSkill( SkillName.Wrestling, 70.1, 100.0 );
			this.SetSkill( SkillName.Anatomy, 60.1, 90.0 );

			this.Fame = 2500;
			this.Karma = -2500;

			this.VirtualArmor = 28;
			// The delete is only scheduled here and is not saved, which is why Deserialize deletes
			// the creature.
			Timer.DelayCall(TimeSpan.FromMinutes(15), new TimerCallback(Delete));
		}

		public override void GenerateLoot()
		{
			this.AddLoot( LootPack.Rich, 2 );
		}

		#region AI

		private static Hashtable m_Table = new Hashtable();

		public override int GetAttackSound()
		{
			return 0x394;
		}

		public override int GetAngerSound()
		{
			return 0x394;
		}

		public override int GetDeathSound()
		{
			return 0x395;
		}

		public override int GetHurtSound()
		{
			return 0x397;
		}

		public override int GetIdleSound()
		{
			return 0x396;
		}

		public override void OnGaveMeleeAttack( Mobile defender )
		{
			base.OnGaveMeleeAttack( defender );

			if ( 0.5 > Utility.RandomDouble() )
			{
				// Pecks from any minion share the same entry. A second minion hitting the same
				// defender therefore restarts the count and becomes the damage source.
				ExpireTimer timer = (ExpireTimer)m_Table[defender];

				if ( timer != null )
				{
					timer.DoExpire();
					defender.SendMessage( "The turkey continues to angrily peck at you!" );
				}
				else
				{
					defender.SendMessage( "The turkey angrily pecks at you!" );
				}

				timer = new ExpireTimer( defender, this );
				timer.Start();

				m_Table[defender] = timer;
			}
		}

		public override bool CanRummageCorpses{ get{ return true; } }
		public override int Meat{ get{ return 4; } }
		public override MeatType MeatType{ get{ return MeatType.Bird; } }
		public override int Feathers{ get{ return 50; } }
		public override bool CantbeSupreme { get { return true; } }
		public override bool CantbeParagon { get { return true; } }

		private class ExpireTimer : Timer
		{
			private Mobile m_Mobile;
			private Mobile m_From;
			private int m_Count;

			public ExpireTimer( Mobile m, Mobile from ) : base( TimeSpan.FromSeconds( 1.0 ), TimeSpan.FromSeconds( 1.0 ) )
			{
				m_Mobile = m;
				m_From = from;
				Priority = TimerPriority.TwoFiftyMS;
			}

			public void DoExpire()
			{
				this.Stop();
				m_Table.Remove( m_Mobile );
			}

			/// <summary>
			/// Ends the timer early once the defender is dead, so a dead mobile takes no further
			/// damage.
			/// </summary>
			public void DrainLife()
			{
				if ( m_Mobile.Alive )
				{
					m_Mobile.Damage( 2, m_From );
				}
				else
				{
					DoExpire();
				}
			}

			protected override void OnTick()
			{
				DrainLife();

				// Example: ticks one to ten each deal 2 damage, so an uninterrupted peck deals 20
				// damage over about ten seconds before the stop message.
				if ( ( ++m_Count ) >= 10 )
				{
					DoExpire();
					m_Mobile.SendMessage( "The turkey stops pecking at you" );
				}
			}
		}

		#endregion

		public ExpiringTurkeyMinion( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			// The expiry timer from the constructor does not survive a load, so the minion is
			// removed here instead of living on.
			Delete();
		}
	}
}
