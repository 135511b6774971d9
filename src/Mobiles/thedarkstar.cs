/*
 * Defines a two-stage boss. The first death in form 1 is cancelled: OnBeforeDeath plays a death
 * effect, raises form to 2 and rebuilds the creature as a rooted black hole with heavier stats. It
 * then starts a TeleportTimer that repeatedly pulls nearby harmable mobiles onto the tiles around
 * it. Only a death in form 2 hands out the artys list and proceeds. The form is saved, and loading
 * a form 2 creature restarts the timer, because a running timer is not part of the save.
 */
using System;
using Server;
using Server.Items;
using Server.Targeting;
using Server.Gumps;
using System.Collections;
using Server.Mobiles;
using Server.Network;
using Server.Engines.CannedEvil;
using Server.Spells;

namespace Server.Mobiles
{
    public class TheDarkStar : basedemitel
    {
		private Timer m_Timer;

      public override WeaponAbility GetWeaponAbility()
		{
			// No special moves in form 1. In form 2, Utility.Random(6) picks 0 to 5: double strike
			// on 2, 3 or 4 (half the time), and each other ability on one value. Default shares
			// case 0 and is never reached.
			if (form == 1)
				return null;

			switch ( Utility.Random( 6 ) )
			{
				default:
				case 0: return WeaponAbility.ConcussionBlow;
				case 1: return WeaponAbility.NerveStrike; 
				case 2: return WeaponAbility.DoubleStrike; 
                case 3: return WeaponAbility.DoubleStrike;
                case 4: return WeaponAbility.DoubleStrike;
                case 5: return WeaponAbility.WhirlwindAttack;
			}
		}

		
		private static Type[] artys = new Type[] {	typeof( TheBlackhole ),
								typeof( TheBlackholeKryss ),
								typeof( TheBlackholeMace )
							  };

		public override bool OnBeforeDeath()   
		{   
			// Returning false keeps the creature alive for the second stage. Form is raised so the
			// next lethal hit takes the else branch.
			if (form == 1)
			{
			 Effects.PlaySound( this, Map, GetDeathSound() );
			 Effects.SendLocationEffect( Location, Map, 0x3709, 30, 10, 2101, 0 );
			form++;
			Name = "a blackhole";
            Body = 272;
            Hue = 1;

            SetStr( 450, 550 );
            SetDex( 500 );
            SetInt( 100, 100 );

            SetHits( 75000 );
		this.SetMana(500000);

            SetDamage( 15, 25 );

            SetDamageType( ResistanceType.Physical, 25 );
            SetDamageType( ResistanceType.Cold, 25 );
            SetDamageType( ResistanceType.Energy, 50 );

            SetResistance( ResistanceType.Physical, 95, 100 );
            SetResistance( ResistanceType.Fire, 75, 85 );
            SetResistance( ResistanceType.Cold, 75, 85 );
            SetResistance( ResistanceType.Poison, 75, 100 );
            SetResistance( ResistanceType.Energy, 50, 60 );

            SetSkill( SkillName.Swords, 100.0, 120.0 );
            SetSkill( SkillName.Tactics, 100.0, 120.0 );
            SetSkill( SkillName.Meditation, 500.0, 500.0 );
            SetSkill( SkillName.MagicResist, 800.0 );


				
			Fame = 200000;
            Karma = -200000;

            VirtualArmor = 60;
			BlackHoleBossVersion corner = new BlackHoleBossVersion();
			corner.Hue = 1175;
			corner.Movable = false;
			AddItem( corner );
			// Rooted in place; from here on, the timer brings targets to it instead.
			CantWalk = true;
				
			// The timer reference is kept in m_Timer; Deserialize recreates it for form 2.
			m_Timer = new TeleportTimer( this );
			m_Timer.Start();
		return false;
		}
		
		else
		{
		GiveArtifact( artys );   
		return base.OnBeforeDeath();
		}
		}

      public override void GenerateLoot()
      {
            AddLoot( LootPack.SuperBoss, 4 );
            AddLoot( LootPack.Gems, 4 );
      }

		int form = 1;

      
      [Constructable]
      public TheDarkStar() : base( AIType.AI_Super, FightMode.Closest, 0.2, 0.4 )
      {
        Body = 165;
	 Name = "The Dark Star";

            SetStr( 500, 500 );
            SetDex( 100 );
            SetInt( 1500, 1500 );

            SetHits( 45000 );
            this.SetMana(500000);

            SetDamage( 5, 15 );

            SetDamageType( ResistanceType.Physical, 50 );
            SetDamageType( ResistanceType.Cold, 50 );

            SetResistance( ResistanceType.Physical, 35, 40 );
            SetResistance( ResistanceType.Fire, 25, 30 );
            SetResistance( ResistanceType.Cold, 50, 60 );
            SetResistance( ResistanceType.Poison, 25, 35 );
            SetResistance( ResistanceType.Energy, 25, 35 );

            SetSkill( SkillName.Wrestling, 100.0 );
            SetSkill( SkillName.Tactics, 100.0 );
            SetSkill( SkillName.MagicResist, 400.0 );
            SetSkill( SkillName.Magery, 100.0 );
            SetSkill( SkillName.EvalInt, 200.0 );
            SetSkill( SkillName.Meditation, 120.1, 130.0 );
            VirtualArmor = 36;
	    Fame = 25000;
            Karma = -20000;
      } 
		


	public override bool BleedImmune{ get{ return true; } }


	  	



 		 /// <summary>
 		 /// Adds nothing to the base behavior.
 		 /// </summary>
 		 public override void OnDamage(int amount, Mobile attacker, bool willKill)
		{
	
		
			base.OnDamage(amount, attacker, willKill);
		}

		
		private class TeleportTimer : Timer
		{
			/// <summary>
			/// Eight x,y pairs, one for each tile surrounding the owner, stored flat so even
			/// indexes hold x and odd indexes hold y.
			/// </summary>
			private static int[] m_Offsets = new int[]
			{
				-1, -1,
				-1,  0,
				-1,  1,
				0, -1,
				0,  1,
				1, -1,
				1,  0,
				1,  1
			};
			private Mobile m_Owner;

			/// <summary>
			/// First tick after 1 second, then every 2 seconds.
			/// </summary>
			public TeleportTimer( Mobile owner ) : base( TimeSpan.FromSeconds( 1.0 ), TimeSpan.FromSeconds( 2.0 ) )
			{
				m_Owner = owner;
					Priority = TimerPriority.OneSecond;
			}

			protected override void OnTick()
			{
				// Stops for good once the owner is deleted; a null map only skips this tick.
				if ( m_Owner.Deleted )
				{
					Stop();
					return;
				}

				Map map = m_Owner.Map;

				if ( map == null )
					return;

				// Proceeds on only about a quarter of ticks.
				if ( 0.25 < Utility.RandomDouble() )
					return;

				ArrayList toTeleport = new ArrayList();

				// Candidates within 16 tiles that the owner can see and may harm are listed first
				// and moved afterwards, so relocation does not run during the range enumeration.
				foreach ( Mobile m in m_Owner.GetMobilesInRange( 16 ) )
				{
					if ( m != null && m != m_Owner && m_Owner.CanBeHarmful( m ) && m_Owner.CanSee( m ) )
						toTeleport.Add( m );
				}

				for ( int i = 0; i < toTeleport.Count; ++i )
				{
					Mobile m = (Mobile)toTeleport[i];

					if ( m != null )
						DoTeleport( m );
				}
			}

			private void DoTeleport( Mobile m )
			{
				if ( m == null ) 
					return;

				Map map = m.Map;
				// Chooses a random starting pair and walks all eight with wraparound: with offset
				// 6, the first try is (0, -1), then (0, 1), ending at (-1, 1). Each tile is tried
				// at the owner's Z, then at the map's average Z. If none fits, the target lands on
				// the owner's own location.
				int offset = Utility.Random( 8 ) * 2;

				Point3D to = m_Owner.Location;

				for ( int i = 0; i < m_Offsets.Length; i += 2 )
				{
					int x = m_Owner.X + m_Offsets[(offset + i) % m_Offsets.Length];
					int y = m_Owner.Y + m_Offsets[(offset + i + 1) % m_Offsets.Length]; 

					if ( map.CanSpawnMobile( x, y, m_Owner.Z ) )
					{
						to = new Point3D( x, y, m_Owner.Z );

						break;
					}
					else
					{
						int z = map.GetAverageZ( x, y );

						if ( map.CanSpawnMobile( x, y, z ) )
						{
							to = new Point3D( x, y, z );

							break;
						}
					}
				}

				Mobile m2 = m;
				Point3D fromP = m2.Location;

				m2.Location = to;

				// Both mobiles are turned to face each other, and a player target also becomes the
				// owner's combatant.
				Spells.SpellHelper.Turn( m_Owner, m );
				Spells.SpellHelper.Turn( m, m_Owner );

				// Pushes the location change out at once, before the particle effects and sound.
				m2.ProcessDelta();

				Effects.SendLocationParticles( EffectItem.Create( fromP , m2.Map, EffectItem.DefaultDuration ), 14120, 10, 10, 2023 );
				Effects.SendLocationParticles( EffectItem.Create( to, m2.Map, EffectItem.DefaultDuration ), 14120, 10, 10, 5023 );

				m2.PlaySound( 0x1FE );
				

				if ( m is PlayerMobile ) 
					m_Owner.Combatant = m; 
			}
		}

		public TheDarkStar( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

            writer.Write((int)0);
			// Layout is the version int, then form; Deserialize reads them in that order.
			writer.Write( (int) form );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
	     	form = reader.ReadInt();

	 	if( form == 2 )
	 	{
			m_Timer = new TeleportTimer( this );
			m_Timer.Start();
	 	}
		}
	}
}
