/*
 * Runs an invulnerable, non-fighting squirrel that chats with players. It reacts when a living,
 * visible player steps from outside three tiles to within three, provided at least ten seconds
 * have passed since the last trigger. It then has an even chance of saying one of six hint lines.
 * The timestamp is a single field, so one cooldown covers all players.
 */
using System;
using Server;
using Server.Items;
using Server.Gumps;
using Server.Network;
using Server.ContextMenus;
using Server.Mobiles;

namespace Server.Mobiles
{		
	[CorpseName( "The corpse of the poor Easter Bunny" )]
	public class SpringtimeSquirrelNPC : BaseCreature
	{
		/// <summary>
		/// Holds the time of the last trigger. It starts at the minimum DateTime, so the first
		/// approach always passes the delay test, and it is not saved.
		/// </summary>
		private DateTime m_Spoken;

		public override bool ClickTitle{ get{ return false; } }

		public virtual int AutoTalkRange{ get{ return -1; } }
		public virtual int AutoSpeakRange{ get{ return 3; } }
		public virtual TimeSpan SpeakDelay { get { return TimeSpan.FromSeconds(10.0); } }
		
		[Constructable]
		public SpringtimeSquirrelNPC() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
		{
			// InitBody sets a body as well, but the Body assignment below runs later and wins.
			InitBody();
			Blessed = true;
			Name = "Springtime Squirrel";
			Hue = 0x4B;
			Body = 0x116;
			BaseSoundID = 392;
			Fame = 110000;
			Karma = 110000;
        }

		public SpringtimeSquirrelNPC( Serial serial ) : base( serial )
		{
		}
		public virtual void InitBody()
		{
			InitStats( 125, 125, 125 );
			SpeechHue = 0x481;
			Body = 0xCD;
		}
		public virtual void SmallTalk()
		{
			// Both bounds are inclusive, so all six cases can be reached and the default branch
			// cannot.
			switch ( Utility.RandomMinMax( 0, 5 ) )
			{
			default: return;
			case 0: Say( "On my way to becoming the next Easter bunny! Help me collect eggs" ); break;
			case 1: Say( "If you find any eggs, double click the squirrel statue to make your donation" ); break;
			case 2: Say( "I've got plenty of unique prizes to give to those who help me collect Easter eggs!" ); break;
			case 3: Say( "There are four different rarities of Easter eggs. I'll give you more points for exotic varieties!" ); break;
			case 4: Say( "So many eggs, so little time! Gather them quickly, Easter won't be around for long!" ); break;
			case 5: Say( "You can find eggs all over the place in trammel. They will be on the ground so look carefully!" ); break;
			}
		}
		
		public override void OnMovement( Mobile m, Point3D oldLocation )
		{
			if ( m.Alive && !m.Hidden && m is PlayerMobile )
			{
				int range = AutoTalkRange;

				range = AutoSpeakRange;

				// Fires only on crossing into range. With a range of 3, moving from 4 tiles to 3
				// triggers it, but moving from 3 to 2 does not.
				if ( range >= 0 && InRange( m, range ) && !InRange( oldLocation, range ) && DateTime.Now >= m_Spoken + SpeakDelay )
				{
					if(Utility.Random( 100 ) < 50 && m.Alive && m is PlayerMobile )
					{
						SmallTalk();
					}
					// The time is stamped even when the roll fails, so a silent pass still starts
					// the ten-second wait.
					m_Spoken = DateTime.Now;
				}
			}
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write((int) 0);
		}

		public override void Deserialize ( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
