/*
 * A large turkey boss with three kinds of behaviour. Timed area attacks are driven from OnThink, a
 * damage hook strikes back, and a death hook hands gifts to looting-rights holders. OnThink fires
 * CacophonousLambaste at most once a minute and GroundStomp once its randomized cooldown passes.
 * Both attacks read and write the two DateTime fields, which start at their minimum and are not
 * saved, so both are ready right after creation or a load. OnDamage returns damage to the
 * attacker, may schedule CreateEggs_Callback, and sometimes jumps to a distant attacker.
 */
using System;
using Server;
using System.Collections;
using System.Collections.Generic;
using Server.Items;
using Server.Network;
using Server.Targeting;
using Server.Multis;
using Server.Mobiles;
using Server.Misc;
using Server.Spells;
using Server.Engines.Quests;

namespace Server.Mobiles
{
	[CorpseName( "a collosal turkey corpse" )]
	public class GrosseGiblets : BaseCreature
	{
		public override bool IgnoreYoungProtection { get { return Core.ML; } }

		public override Server.Items.WeaponAbility GetWeaponAbility()
		{
			// The ability is rolled again on every call, so each of the three comes up about a
			// third of the time.
			switch ( Utility.Random( 3 ) )
			{
				case 0: return Server.Items.WeaponAbility.DoubleStrike;
				case 1: return Server.Items.WeaponAbility.WhirlwindAttack;
				case 2: return Server.Items.WeaponAbility.CrushingBlow;
			}
			return Server.Items.WeaponAbility.DoubleStrike;
		}

		public static void GiveReward( Mobile boss ) //Used to give random rewards
		{
			// toGive holds the entries in rights with m_HasRight set; the loop below goes over them.
			ArrayList toGive = new ArrayList();

			List<DamageStore> rights = GetLootingRights( boss.DamageEntries, boss.HitsMax );

			for ( int i = rights.Count - 1; i >= 0; --i )
			{
				DamageStore ds = rights[ i ];

				if ( ds.m_HasRight )
				{
					toGive.Add( ds.m_Mobile );
				}
			}

			if ( rights.Count == 0 )
				return;

			for ( int i = 0; i < toGive.Count; ++i )
			{
				Mobile m = (Mobile)toGive[ i ];
				Item drop = new HornOfPlenty(); //Prevents compile errors if bad luck
				// Chained fresh rolls, each reached only if the earlier ones failed. Worked odds:
				// Horn 70%, Wishbone 0.3 × 0.1 = 3%, Tuft 2.7%, Platinum 2.43%, Gravy Boat 0.3 ×
				// 0.9³ ≈ 21.87%. These sum to 100%, and every branch replaces the Horn assigned
				// above.
				if ( 0.7 >= Utility.RandomDouble() )
				{
					drop = new HornOfPlenty();
					m.SendMessage( 0xc8, "You receive a gift: Horn Of Plenty");
				}
				else if ( 0.1 >= Utility.RandomDouble() )
				{
					drop = new AbominableWishbone();
					m.SendMessage( 0xc8, "You receive a gift: Abominable Wishbone");
				}
				else if ( 0.1 >= Utility.RandomDouble() )
				{
					drop = new TuftOfFeathers();
					m.SendMessage( 0xc8, "You receive a gift: Tuft Of Feathers");
				}
				else if ( 0.1 >= Utility.RandomDouble() )
				{
					drop = new PlatinumToken();
					m.SendMessage( 0xc8, "You receive a gift: Platinum Roulette Token");
				}
				else
				{
					drop = new GravyBoat();
					m.SendMessage( 0xc8, "You receive a gift: A Gravy Boat");
				}
				m.GiveItem(drop);
			}
		}

        public override void OnDeath(Container c)
        {
            base.OnDeath(c);
            GiveReward(this);
        }

		public static readonly TimeSpan DefenderRemountDelay = TimeSpan.FromSeconds( 10.0 );

		DateTime lastcacophony = new DateTime();
		DateTime lastability = new DateTime();

		[Constructable]
		public GrosseGiblets () : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "Grosse Giblets";
			Title = "the Huge";
			Body = 1026;
			Hue = 1192;
			BaseSoundID = 402;

			SetStr(500);
			SetDex(100);
			SetInt(1000);

			SetHits(15000);
			SetMana(5000);

			SetDamage( 17, 21 );

			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 30 );
			SetResistance( ResistanceType.Fire, 30 );
			SetResistance( ResistanceType.Cold, 30 );
			SetResistance( ResistanceType.Poison, 30 );
			SetResistance( ResistanceType.Energy, 30 );

			SetSkill(SkillName.DetectHidden, 80.0);
			SetSkill(SkillName.Meditation, 120.0);
			SetSkill(SkillName.MagicResist, 150.0);
			SetSkill(SkillName.Tactics, 100.0);
			SetSkill(SkillName.Wrestling, 120.0);

			Fame = 28000;
			Karma = -28000;

			VirtualArmor = 64;

			this.FollowersMax = 20;

			if ( 0.2 > Utility.RandomDouble() ) 
				PackItem( new RandomTalisman() ); 
		}

		public override void GenerateLoot()
		{
			this.AddLoot( LootPack.Rich, 5 );
			this.AddLoot( LootPack.SuperBoss, 7 );
		}

		public override bool BardImmune{ get{ return !Core.SE; } }
		public override bool Unprovokable{ get{ return Core.SE; } }
		public override bool Uncalmable{ get{ return Core.SE; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		
		public override int SuperAI_DelayMax{ get{ return 0; } }
		public override double TargetTamerChance{ get{ return 0.02; } }
		public override int Meat{ get{ return 40; } }
		public override MeatType MeatType{ get{ return MeatType.Bird; } }
		public override int Feathers{ get{ return 500; } }
		public override bool CantbeSupreme{ get{ return true; } }
		public override bool CantbeParagon{ get{ return true; } }
		public override int TreasureMapLevel{ get{ return 6; } }

		/// <summary>
		/// The flag is static, so one flag covers every GrosseGiblets. While the return damage
		/// below is being dealt, any OnDamage it sets off on a Giblets skips this block instead of
		/// striking back again.
		/// </summary>
		static bool m_InHere;

		public override void OnDamage( int amount, Mobile from, bool willKill )
		{
			if ( from != null && from != this && !m_InHere )
			{
				m_InHere = true;
				// The return strike deals 8 to 20 pure physical damage to whoever caused the
				// damage, whatever amount was taken.
				AOS.Damage( from, this, Utility.RandomMinMax( 8, 20), 100, 0, 0, 0, 0);

				MovingEffect(from, 0x41BF, 10, 0, false, false, 0, 0);
				PlaySound(0x491);

				if ( 0.05 > Utility.RandomDouble() ) Timer.DelayCall( TimeSpan.FromSeconds( 1.0 ), new TimerStateCallback( CreateEggs_Callback ), from );
				m_InHere = false;
			}

			// Jumps to an attacker that is in sight, more than 3 tiles away, alive and not
			// blessed, on a 5 percent roll.
			if ( from != null && InLOS( from ) && !from.InRange( this, 3 ) && from.Alive && !from.Blessed && 0.05 >= Utility.RandomDouble() )
			{
				Location = from.Location;
				PlaySound( 0x63E );
				Combatant = from;
				from.SendMessage("Grosse Giblets angrily flies to your location!");
			}
			base.OnDamage(amount, from, willKill);
		}

		public override void OnThink()
		{
			// Both conditions must hold: a 5 percent roll on this think, and more than a minute
			// since the last cacophony.
			if ( 0.05 > Utility.RandomDouble() && this.lastcacophony + TimeSpan.FromMinutes( 1 ) < DateTime.Now )
			{
				this.CacophonousLambaste();
				this.lastcacophony = DateTime.Now;
			}

			// lastability holds a ready time, not a last-use time. GroundStomp pushes it 80 to 120
			// seconds ahead, so the announcement and stomp repeat only after that.
			if ( 0.2 > Utility.RandomDouble() && this.lastability < DateTime.Now)
			{
				Say( "*Slams the ground with great force!*" );
				GroundStomp();
			}

			base.OnThink();
		}

		public void GroundStomp()
		{
			ArrayList list = new ArrayList();
			ArrayList list2 = new ArrayList();

			// Movable items are gathered first and deleted in a second loop, so nothing is deleted
			// while the range is still being enumerated.
			foreach ( Item item in this.GetItemsInRange( 12 ) )
			{
				if ( item.Movable && item != null )
				{
					list.Add( item );
				}
			}

			foreach ( Item item in list )
			{
				Effects.SendLocationParticles( EffectItem.Create( item.Location, item.Map, EffectItem.DefaultDuration ), 0x3728, 8, 20, 5042 );
				Effects.PlaySound( item, item.Map, 0x59C );
				item.Delete();
			}

			foreach ( Mobile m in this.GetMobilesInRange( 12 ) )
			{
				if ( m != this && CanBeHarmful( m ) && ShouldHarm(m)  )
				{
					// Among mobiles that pass the harm checks, creatures qualify only if
					// controlled, summoned or on another team, and players qualify as well.
					// Uncontrolled, unsummoned creatures of the same team are spared.
					if ( m is BaseCreature && ( ((BaseCreature)m).Controlled || ( (BaseCreature)m ).Summoned || ( (BaseCreature)m ).Team != this.Team ) )
						list2.Add(m); 
					else if ( m.Player )
						list2.Add(m);
				}
			}

			foreach ( Mobile m in list2 )
			{
				DoHarmful( m );

				// Mounted targets are also dismounted and barred from remounting for
				// DefenderRemountDelay; both branches deal the same 60 physical damage.
				if ( m.Mounted )
				{
					m.Dismount();
					m.SendLocalizedMessage( 1060083 ); // You have been dazed!
					m.PlaySound( 0x59C );
					m.FixedParticles( 0x3728, 10, 15, 9955, EffectLayer.Waist );

					AOS.Damage( m, this, 60, 100, 0, 0, 0, 0 );

					BaseMount.SetMountPrevention( m, BlockMountType.Dazed, DefenderRemountDelay );
				}
				else
				{
					m.PlaySound( 0x59C );
					m.FixedParticles( 0x3728, 10, 15, 9955, EffectLayer.Waist );

					AOS.Damage( m, this, 60, 100, 0, 0, 0, 0 );
				}
			}

			// Example: a roll of 100 makes the next stomp possible no sooner than 100 seconds from
			// now.
			this.lastability = DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 80, 120 ) );
		}

		public void CacophonousLambaste()
		{
			ArrayList targets = new ArrayList();

			PlaySound( 0x584 );

			foreach ( Mobile m in GetMobilesInRange( 12 ) )
			{
				if(m != this && ShouldHarm(m) && InLOS(m) && m.Alive && !m.Blessed)
					targets.Add(m);
			}

			for ( int i = 0; i < targets.Count; ++i )
			{
				Mobile m = null;

				if ( targets[i] is Mobile )
				{
					m = (Mobile)targets[i];

					int mute = 15;
					double effect = 2;

					// Both values grow with distance. Example: a target 8 tiles away gets mute 8 +
					// 15 = 23 and effect 8 / 4 + 2 = 4, and both values go to the weapon and spell
					// mutes.
					mute = (int)(GetDistanceToSqrt( m ) + 15);
					effect = GetDistanceToSqrt( m ) / 4 + 2;

					m.FixedEffect( 0x3779, 10, 25 );
					m.SendLocalizedMessage( 1072069 );

					BaseWeapon.Mute( m, mute, effect );

					Spell.Mute( m, mute, effect );
				}
			}
		}

		public virtual void CreateEggs_Callback( object state )
		{
			// Runs one second after the triggering hit, with the attacker passed as state. Nothing
			// is spawned if the attacker has no map or is out of line of sight.
			Mobile target = (Mobile)state;
			Map map = target.Map;

			if ( map == null || !(InLOS( target )) )
				return;

			int createcount = 1;

			for ( int i = createcount; i > 0; i-- )
			{
				int xOffset = Utility.RandomMinMax( -1, 1 );
				int yOffset = Utility.RandomMinMax( -1, 1 );
				int zSpawn = target.Z;

				// If the random tile next to the target cannot fit the egg at the target's Z, the
				// ground height there is tried instead. When that height equals the target's Z or
				// is still blocked, no egg is made for this trigger.
				if ( !map.CanFit( target.X + xOffset, target.Y + yOffset, zSpawn, 16, false, true ) )
				{
					zSpawn = map.GetAverageZ( target.X + xOffset, target.Y + yOffset );

					if ( zSpawn == target.Z || !map.CanFit( target.X + xOffset, target.Y + yOffset, zSpawn, 16, false, true ) )
						continue;
				}

				UnholyEgg egg = new UnholyEgg();
				egg.Hue = 1150;
				egg.Name = "unholy egg";
				egg.ItemID = 0x41BF;
				egg.MoveToWorld( new Point3D( target.X + xOffset, target.Y + yOffset, zSpawn ), map );
			}
		}
		public GrosseGiblets( Serial serial ) : base( serial ) {}

		public override void Serialize( GenericWriter writer ) {
			base.Serialize( writer );
			writer.Write((int)0);
		}
		public override void Deserialize( GenericReader reader ) {
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
