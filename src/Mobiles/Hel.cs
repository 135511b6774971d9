/*
 * Defines a champion boss with exactly 100000 hit points, an unmovable hued robe and scythe, and
 * about a half chance of carrying a random talisman. When damaged, it may summon ghost helpers,
 * which it keeps in the spawns list and counts with GetLiveSpawns, and it may taunt with a sound
 * and a spoken line. Both of these happen before the base damage handling. Its death plays a sound
 * and effect before the base death runs, and its corpse is removed.
 */
using System;
using Server;
using Server.Items;
using System.Collections;

namespace Server.Mobiles
{
	[CorpseName( "the remains of Hel" )]
	public class Hel : BaseChampion
	{
		private int amount;

		public override bool DeleteCorpseOnDeath { get { return true; } }

		/// <summary>
		/// Sets its champion skull type to Death.
		/// </summary>
		public override Server.Engines.CannedEvil.ChampionSkullType SkullType{ get{ return Engines.CannedEvil.ChampionSkullType.Death; } }
		/// <summary>
		/// Each call rolls 0 to 2 and returns one ability per value; the default label shares case
		/// 0's result.
		/// </summary>
		public override Server.Items.WeaponAbility GetWeaponAbility()
		{
			switch ( Utility.Random( 3 ) )
			{
				default:
				case 0: return Server.Items.WeaponAbility.Bladeweave;												
				case 1: return Server.Items.WeaponAbility.WhirlwindAttack;
				case 2: return Server.Items.WeaponAbility.Dismount;
			}
		}

		private Random rand = new Random();
		/// <summary>
		/// Holds every ghost this boss has summoned, whether alive or not; GetLiveSpawns filters
		/// the list each time it is read.
		/// </summary>
		private ArrayList spawns = new ArrayList();

		[Constructable]
		public Hel() : base( AIType.AI_Super )
		{
			Name = "Hel";
			Body = 401;
			Hue = 33772;

			SetStr( 420, 976 );
			SetDex( 306, 327 );
			SetInt( 1549, 1676 );

			// Both bounds are 100000, so hit points are fixed at that value.
			SetHits( 100000, 100000 );

			SetDamage( 24, 30 );
			SetDamageType( ResistanceType.Cold, 50 );
			SetDamageType( ResistanceType.Physical, 50 );

			SetResistance( ResistanceType.Physical, 40, 50 );
			SetResistance( ResistanceType.Fire, 25, 30 );
			SetResistance( ResistanceType.Cold, 1000, 1000 );
			SetResistance( ResistanceType.Poison, 70, 74 );
			SetResistance( ResistanceType.Energy, 25, 30 );

			SetSkill( SkillName.EvalInt, 100.0, 120.0 );
			SetSkill( SkillName.Magery, 100.0, 120.0 );
			SetSkill( SkillName.SpiritSpeak, 100.0, 120.0 );
			SetSkill( SkillName.Necromancy, 100.0, 120.0 );
			SetSkill( SkillName.MagicResist, 120.0, 120.0 );
			SetSkill( SkillName.Tactics, 100.1, 101.9 );
			SetSkill( SkillName.Wrestling, 100.7, 102.0 );
			SetSkill( SkillName.Swords, 100.7, 102.0 );

			Fame = 40000;
			Karma = -40000;

			VirtualArmor = 50;
			Female = true;
			HoodedShroudOfShadows robe = new HoodedShroudOfShadows();
			// The robe and scythe are not movable, so they stay on the boss; both use hue 762.
			robe.Movable = false;
			robe.Hue = 762;
			AddItem(robe);
			Scythe weapon = new Scythe();
			weapon.Hue = 762;
			weapon.Movable = false;
			AddItem(weapon);

			// About half of newly constructed instances get a talisman in their pack.
			if(Utility.RandomDouble() < .5)
			{
				this.PackItem(new RandomTalisman());
			}
		}

		public override bool OnBeforeDeath()
		{
			Effects.PlaySound( this, this.Map, this.GetDeathSound() );
			Effects.SendLocationEffect( Location, Map, 0x370D, 0x1E, 0xA, 0x835, 0 );

			return base.OnBeforeDeath();
		}
		public override void GenerateLoot()
		{
			AddLoot( LootPack.AosUltraRich, 2 );
			AddLoot( LootPack.AosSuperBoss, 2 );
			AddLoot( LootPack.FilthyRich, 3 );
		}

		public override bool AutoDispel{ get{ return true; } }
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		public override double AutoDispelChance{ get{ return 0.2; } }
		public override bool CanRummageCorpses{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		public override int TreasureMapLevel{ get{ return 4; } }
		public override bool IsMLCreature{ get{ return true; } }
		public override bool IsMLBoss{ get{ return true; } }
		public override bool AlwaysMurderer{get{ return true; }}
		public override bool ShowFameTitle{ get{ return false; } }
		public override bool ClickTitle{ get{ return false; } }
		public override void OnDamage( int amount, Mobile attacker, bool willKill )
		{
			// A summon needs a non-null attacker other than Hel itself, fewer than three live
			// ghosts, and a 2% roll. The branches below then bring the live count back up to
			// three. For example, with one ghost alive, two more are created at Hel's location.
			if ( attacker != null && attacker != this && GetLiveSpawns() < 3 && Utility.RandomDouble() < 0.02 )
			{
				Mobile mobile;
				// The count is taken again in each test, but nothing changes it between tests, and
				// it must be 0, 1 or 2 here, so exactly one branch runs.
				if(GetLiveSpawns()==2)
				{
				mobile=new Ghost();
				mobile.MoveToWorld( Location, Map );
				spawns.Add(mobile);
				attacker.SendMessage( "Hel summons souls to weaken you!" );
				mobile.Combatant = attacker;
				}
				else if(GetLiveSpawns()==1)
				{
				mobile=new Ghost();
				mobile.MoveToWorld( Location, Map );
				spawns.Add(mobile);
				mobile=new Ghost();
				mobile.MoveToWorld( Location, Map );
				spawns.Add(mobile);
				attacker.SendMessage( "Hel summons souls to weaken you!" );
				mobile.Combatant = attacker;
				}
				else if(GetLiveSpawns()==0)
				{
				mobile=new Ghost();
				mobile.MoveToWorld( Location, Map );
				spawns.Add(mobile);
				mobile=new Ghost();
				mobile.MoveToWorld( Location, Map );
				spawns.Add(mobile);
				mobile=new Ghost();
				mobile.MoveToWorld( Location, Map );
				spawns.Add(mobile);
				attacker.SendMessage( "Hel summons souls to weaken you!" );
				mobile.Combatant = attacker;
				}
			}
			// This roll is separate from the summon roll: on a 5% chance, it picks one of six
			// taunts, each paired with a sound id.
			if(Utility.RandomDouble() <= 0.05)
			{
			switch(Utility.Random (6))
			{
				case 0: this.PlaySound(824); this.Say( "I've had enough of you!" ); break;
				case 1: this.PlaySound(794); this.Say( "All your souls will be mine!" ); break;
				case 2: this.PlaySound(822); this.Say( "You cannot defeat me!" ); break;
				case 3: this.PlaySound(824); this.Say( "My power is too much for you. Give in!" ); break;
				case 4: this.PlaySound(794); this.Say( "You will make a great addition to my realm!" ); break;
				case 5: this.PlaySound(794); this.Say( "You will lose! Quit now!" ); break;
			}
		}
			// The base damage handling runs whether or not a summon or taunt fired.
			base.OnDamage( amount, attacker, willKill );
		}
		public override void OnDeath( Container c )
		{
			base.OnDeath( c );
		}

		/// <summary>
		/// Counts entries that are Mobiles, not deleted and alive, and skips null or non-Mobile
		/// entries. An empty list gives 0, which lets OnDamage summon all three ghosts at once.
		/// </summary>
		private int GetLiveSpawns()
		{
			int count = 0;

			for ( int i = 0; i < spawns.Count; i++ )
			{
				Mobile m = spawns[i] as Mobile;

				if ( m != null && !m.Deleted && m.Alive )
					++count;
			}

			return count;
		}


        public Hel(Serial serial) : base(serial)
		{
		}

		/// <summary>
		/// Deserialize reads this version int right after the base data, so the order must match.
		/// </summary>
		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);
			writer.Write((int) 0); // version
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
