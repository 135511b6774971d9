// Stand-in for the host game server: BaseCreature (the scripted creature's stats, skills, resistances,
// damage, taming and loot state, its thinking, combatants, pets, breath, loot and death hand-ons) and
// the creature enums.
using System;
using System.Collections.Generic;
using Server.Items;

namespace Server.Mobiles
{
	public enum AIType { AI_Use_Default, AI_Melee, AI_Animal, AI_Archer, AI_Healer, AI_Vendor, AI_Mage, AI_Berserk, AI_Predator, AI_Thief, AI_Super }

	public enum FightMode { None, Aggressor, Strongest, Weakest, Closest, Evil }

	public enum OrderType { None, Come, Drop, Follow, Friend, Unfriend, Guard, Attack, Patrol, Release, Stay, Stop, Transfer }

	[Flags]
	public enum FoodType { None = 0x00, Meat = 0x01, FruitsAndVegies = 0x02, GrainsAndHay = 0x04, Fish = 0x08, Eggs = 0x10, Gold = 0x20 }

	public enum MeatType { Ribs, Bird, LambLeg }

	public enum HideType { Regular, Spined, Horned, Barbed }

	public enum ScaleType { Red, Yellow, Black, Green, White, Blue, All }

	[Flags]
	public enum PackInstinct { None = 0x00, Canine = 0x01, Ostard = 0x02, Feline = 0x04, Arachnid = 0x08, Daemon = 0x10, Bear = 0x20, Equine = 0x40, Bull = 0x80 }

	/// <summary>
	/// In this stub a group holds only a name, unlike the host server's, which holds lists of
	/// creature types and tells whether two creatures are on opposite sides.
	/// </summary>
	public class OppositionGroup
	{
		public static readonly OppositionGroup FeyAndUndead = new OppositionGroup( "FeyAndUndead" );
		public static readonly OppositionGroup JediAndSith = new OppositionGroup( "JediAndSith" );

		private string m_Name;
		private OppositionGroup( string name ) { m_Name = name; }

		public override string ToString() { return m_Name; }
	}

	/// <summary>One damager's share of a creature's damage; HasRight when it may loot.</summary>
	public class DamageStore
	{
		public Mobile m_Mobile;
		public int m_Damage;
		public bool m_HasRight;

		public DamageStore( Mobile m, int damage )
		{
			m_Mobile = m;
			m_Damage = damage;
		}
	}

	/// <summary>Finds a type of the scripts by its class name, as a spawner's entries name them.</summary>
	public static class SpawnerType
	{
		public static Type GetType( string name )
		{
			if ( String.IsNullOrEmpty( name ) )
				return null;
			foreach ( Type t in typeof( SpawnerType ).Assembly.GetTypes() )
				if ( t.Name.Equals( name, StringComparison.OrdinalIgnoreCase ) )
					return t;
			return null;
		}
	}

	public interface ICarvable
	{
		void Carve( Mobile from, Item item );
	}

	public class BaseCreature : Mobile
	{
		private int[] m_Resistances = new int[Enum.GetValues( typeof( ResistanceType ) ).Length];
		private int[] m_DamageTypes = new int[Enum.GetValues( typeof( ResistanceType ) ).Length];

		public int HitsMaxSeed { get; set; }
		public int StamMaxSeed { get; set; }
		public int ManaMaxSeed { get; set; }
		public int DamageMin { get; set; }
		public int DamageMax { get; set; }
		public int VirtualArmor { get; set; }
		public int BaseSoundID { get; set; }
		public bool CanSwim { get; set; }

		public AIType AI { get; set; }
		public FightMode FightMode { get; set; }
		public int RangePerception { get; set; }
		public int RangeFight { get; set; }
		public int RangeHome { get; set; }
		public Point3D Home { get; set; }
		public double ActiveSpeed { get; set; }
		public double PassiveSpeed { get; set; }
		public double CurrentSpeed { get; set; }

		public bool Tamable { get; set; }
		public double MinTameSkill { get; set; }
		public int ControlSlots { get; set; }
		public bool Controlled { get; set; }
		private Mobile m_ControlMaster;

		/// <summary>The owner: the pet's control slots count in its Followers, and a new pet follows it.</summary>
		public Mobile ControlMaster
		{
			get { return m_ControlMaster; }
			set
			{
				if ( m_ControlMaster == value )
					return;
				if ( m_ControlMaster != null )
					m_ControlMaster.Followers -= ControlSlots;
				m_ControlMaster = value;
				if ( value != null )
				{
					value.Followers += ControlSlots;
					if ( ControlOrder == OrderType.None )
						ControlOrder = OrderType.Follow;
				}
			}
		}
		public OrderType ControlOrder { get; set; }
		public bool Summoned { get; set; }
		public Mobile SummonMaster { get; set; }
		public bool IsBonded { get; set; }
		public List<Mobile> Owners = new List<Mobile>();
		public Mobile BardTarget { get; set; }

		/// <summary>The shard's additions: a champion spawn's creature, the per-creature artifact chance,
		/// and whether its summons are dispelled when the summoner dies.</summary>
		public bool champmob { get; set; }
		public double ArtyChance { get; set; }
		public bool dispelonsummonerdeath { get; set; }

		public override int HitsMax { get { return HitsMaxSeed > 0 ? HitsMaxSeed : base.HitsMax; } }
		public override int StamMax { get { return StamMaxSeed > 0 ? StamMaxSeed : base.StamMax; } }
		public override int ManaMax { get { return ManaMaxSeed > 0 ? ManaMaxSeed : base.ManaMax; } }

		public override int BasePhysicalResistance { get { return m_Resistances[(int)ResistanceType.Physical]; } }
		public override int BaseFireResistance { get { return m_Resistances[(int)ResistanceType.Fire]; } }
		public override int BaseColdResistance { get { return m_Resistances[(int)ResistanceType.Cold]; } }
		public override int BasePoisonResistance { get { return m_Resistances[(int)ResistanceType.Poison]; } }
		public override int BaseEnergyResistance { get { return m_Resistances[(int)ResistanceType.Energy]; } }

		public BaseCreature( AIType ai, FightMode mode, int iRangePerception, int iRangeFight, double dActiveSpeed, double dPassiveSpeed )
		{
			AI = ai;
			FightMode = mode;
			RangePerception = iRangePerception;
			RangeFight = iRangeFight;
			ActiveSpeed = dActiveSpeed;
			PassiveSpeed = dPassiveSpeed;
			CurrentSpeed = dPassiveSpeed;
			RangeHome = 10;
			ControlSlots = 1;
			GenerateLoot( true );
			StartThinking();
		}

		public BaseCreature( Serial serial ) : base( serial ) { }

		public override void OnAfterDelete()
		{
			ControlMaster = null;
			base.OnAfterDelete();
		}

		private Timer m_AITimer;

		/// <summary>The creature thinks at its active speed while a player is within its perception range or it has a combatant.</summary>
		private void StartThinking()
		{
			// In this stub every creature thinks the same way on this one repeating timer, from
			// construction or load on, whatever its AI; the host server hands thinking to an AI
			// object chosen by AI.
			TimeSpan speed = TimeSpan.FromSeconds( Math.Max( 0.1, ActiveSpeed ) );
			m_AITimer = Timer.DelayCall( speed, speed, Think );
		}

		/// <summary>Drops a dead or gone combatant (out of its perception range); a creature of an aggressive fight mode takes the closest
		/// player it can see and harm, else any fighting creature its closest enemy creature; it steps toward
		/// its combatant and swings at it every 2 s; then OnThink runs.</summary>
		private void Think()
		{
			if ( Deleted )
			{
				m_AITimer.Stop();
				return;
			}
			if ( !Alive || Map == null || Map == Map.Internal )
				return;
			Mobile master = Controlled ? ControlMaster : null;
			if ( master != null && ( ControlOrder == OrderType.Follow || ControlOrder == OrderType.Come ) && master.Map == Map && !InRange( master.Location, 1 ) )
				Location = new Point3D( master.X + 1, master.Y, master.Z );
			Mobile closest = null, foe = null;
			bool players = false;
			foreach ( Mobile m in GetMobilesInRange( RangePerception ) )
			{
				players |= m.Player;
				if ( m.Player && m.Alive && m.AccessLevel == AccessLevel.Player && CanSee( m ) && CanBeHarmful( m, false ) && ( FightMode != FightMode.Evil || m.Karma < 0 ) && ( closest == null || GetDistanceToSqrt( m ) < GetDistanceToSqrt( closest ) ) )
					closest = m;
				if ( !m.Player && m.Alive && CanSee( m ) && IsEnemy( m ) && ( foe == null || GetDistanceToSqrt( m ) < GetDistanceToSqrt( foe ) ) )
					foe = m;
			}
			if ( !players && Combatant == null )
				return;
			if ( Combatant != null && ( Combatant.Deleted || !Combatant.Alive || Combatant.Map != Map || !InRange( Combatant.Location, RangePerception ) ) )
				Combatant = null;
			if ( Combatant == null && closest != null && !Controlled && FightMode != FightMode.None && FightMode != FightMode.Aggressor )
				Combatant = closest;
			if ( Combatant == null && foe != null && !Controlled && FightMode != FightMode.None && CanBeHarmful( foe, false ) )
			{
				Combatant = foe;
				m_NextSwing = m_NextBreath = DateTime.UtcNow + TimeSpan.FromSeconds( 2.0 );
			}
			Mobile c = Combatant;
			if ( c != null && !Controlled && !Frozen && !Paralyzed && InRange( c.Location, RangePerception ) && !InRange( c.Location, Combat.GetRange( this ) ) )
				Step( c.Location );
			if ( c != null && DateTime.UtcNow >= m_NextSwing && Combat.Swing( this, c ) )
				m_NextSwing = DateTime.UtcNow + TimeSpan.FromSeconds( 2.0 );
			CheckBreath();
			if ( Combatant != null && SwitchWeaponChance > Utility.RandomDouble() )
				SwapWeapon( 0 );
			OnThink();
		}

		/// <summary>A pet hears its master's orders.</summary>
		public override bool HandlesOnSpeech( Mobile from ) { return Controlled && from == ControlMaster; }

		/// <summary>The master's "all follow", "all stay", "NAME follow" or "NAME stay": obeyed when a roll falls below
		/// the control chance, else ignored.</summary>
		public override void OnSpeech( SpeechEventArgs e )
		{
			// In this stub only follow and stay are heard; the host server's pets also take its
			// other spoken orders, such as come, guard, attack, stop and release.
			string said = e.Speech.Trim().ToLower();
			OrderType order = said.EndsWith( " follow" ) ? OrderType.Follow : said.EndsWith( " stay" ) ? OrderType.Stay : OrderType.None;
			string who = order == OrderType.None ? null : said.Substring( 0, said.LastIndexOf( ' ' ) );
			if ( who != "all" && who != ( Name ?? "" ).ToLower() )
				return;
			if ( Utility.RandomDouble() < GetControlChance( e.Mobile ) )
				ControlOrder = order;
			else
				e.Mobile.SendMessage( "{0} ignores your order.", Name );
		}

		/// <summary>A free creature is the enemy of another free creature on the other side of good and evil:
		/// one's karma above zero, the other's below.</summary>
		public virtual bool IsEnemy( Mobile m )
		{
			// In this stub players are never enemies and OppositionGroup plays no part, unlike the
			// host server, whose IsEnemy also counts players and checks opposition groups.
			BaseCreature bc = m as BaseCreature;
			return bc != null && !Controlled && !Summoned && !bc.Controlled && !bc.Summoned && ( Karma > 0 ? bc.Karma < 0 : Karma < 0 && bc.Karma > 0 );
		}

		/// <summary>One step toward the spot; the items on the new spot get OnMoveOver, as a walking player's do.</summary>
		private void Step( Point3D p )
		{
			Point3D to = new Point3D( X + Math.Sign( p.X - X ), Y + Math.Sign( p.Y - Y ), Z );
			Location = to;
			foreach ( Item i in new List<Item>( Map.GetItemsInRange( to, 0 ) ) )
				if ( !i.Deleted && Location == to )
					i.OnMoveOver( this );
		}

		private DateTime m_NextSwing, m_NextBreath;

		/// <summary>A creature with breath breathes on its combatant within 10 tiles and on foes beside it, up to breathtargets,
		/// every BreathMinDelay to BreathMaxDelay seconds: its hits times BreathDamageScalar, by the breath's damage kinds.</summary>
		private void CheckBreath()
		{
			Mobile c = Combatant;
			if ( !HasBreath || c == null || !c.Alive || c.Map != Map || DateTime.UtcNow < m_NextBreath || !InRange( c.Location, 10 ) )
				return;
			m_NextBreath = DateTime.UtcNow + TimeSpan.FromSeconds( BreathMinDelay + Utility.RandomDouble() * ( BreathMaxDelay - BreathMinDelay ) );
			List<Mobile> targets = new List<Mobile> { c };
			foreach ( Mobile m in c.GetMobilesInRange( 1 ) )
				if ( targets.Count < breathtargets && m != c && m != this && m.Player && CanBeHarmful( m, false ) )
					targets.Add( m );
			int damage = Math.Max( 1, (int)( Hits * BreathDamageScalar ) );
			foreach ( Mobile m in targets )
			{
				m.SendMessage( "{0} breathes on you.", Name );
				AOS.Damage( m, this, damage, BreathPhysicalDamage, BreathFireDamage, BreathColdDamage, BreathPoisonDamage, BreathEnergyDamage );
			}
		}

		public virtual void SetStr( int val ) { Str = val; Hits = HitsMax; }
		public virtual void SetStr( int min, int max ) { SetStr( Utility.RandomMinMax( min, max ) ); }
		public virtual void SetDex( int val ) { Dex = val; Stam = StamMax; }
		public virtual void SetDex( int min, int max ) { SetDex( Utility.RandomMinMax( min, max ) ); }
		public virtual void SetInt( int val ) { Int = val; Mana = ManaMax; }
		public virtual void SetInt( int min, int max ) { SetInt( Utility.RandomMinMax( min, max ) ); }

		public virtual void SetHits( int val ) { HitsMaxSeed = val; Hits = val; }
		public virtual void SetHits( int min, int max ) { SetHits( Utility.RandomMinMax( min, max ) ); }
		public virtual void SetStam( int val ) { StamMaxSeed = val; Stam = val; }
		public virtual void SetStam( int min, int max ) { SetStam( Utility.RandomMinMax( min, max ) ); }
		public virtual void SetMana( int val ) { ManaMaxSeed = val; Mana = val; }
		public virtual void SetMana( int min, int max ) { SetMana( Utility.RandomMinMax( min, max ) ); }

		public virtual void SetDamage( int val ) { DamageMin = DamageMax = val; }
		public virtual void SetDamage( int min, int max ) { DamageMin = min; DamageMax = max; }

		public virtual void SetDamageType( ResistanceType type, int val ) { m_DamageTypes[(int)type] = val; }

		public virtual void SetResistance( ResistanceType type, int val ) { m_Resistances[(int)type] = val; }
		public virtual void SetResistance( ResistanceType type, int min, int max ) { SetResistance( type, Utility.RandomMinMax( min, max ) ); }

		public virtual void SetSkill( SkillName name, double val ) { Skills[name].Base = val; }
		/// <summary>
		/// In this stub the value is any double in the range, unlike the host server, which picks a
		/// whole number of tenths.
		/// </summary>
		public virtual void SetSkill( SkillName name, double min, double max ) { SetSkill( name, min + Utility.RandomDouble() * ( max - min ) ); }

		/// <summary>The shard's helper: marks a creature as the temporary summon of another.</summary>
		public static void SetTempSummon( Mobile summoner, Mobile summon )
		{
			BaseCreature bc = summon as BaseCreature;
			if ( bc == null )
				return;
			bc.Summoned = true;
			bc.SummonMaster = summoner;
		}

		public void IncHitsMax( int amount ) { HitsMaxSeed += amount; }

		public static void TeleportPets( Mobile master, Point3D loc, Map map ) { TeleportPets( master, loc, map, false, 3, false ); }

		/// <summary>Moves the master's pets and summons within range of the master to the location.</summary>
		public static void TeleportPets( Mobile master, Point3D loc, Map map, bool onlyBonded, int range, bool force )
		{
			List<BaseCreature> pets = new List<BaseCreature>();
			foreach ( Mobile m in World.Mobiles.Values )
			{
				BaseCreature bc = m as BaseCreature;
				if ( bc == null || bc.Deleted || bc.Map != master.Map || Math.Abs( bc.X - master.X ) > range || Math.Abs( bc.Y - master.Y ) > range )
					continue;
				// In this stub a pet moves whatever its ControlOrder, unlike the host server,
				// which moves only pets told to guard, follow or come.
				if ( ( ( bc.Controlled && bc.ControlMaster == master ) || ( bc.Summoned && bc.SummonMaster == master ) ) && ( !onlyBonded || bc.IsBonded ) )
					pets.Add( bc );
			}
			foreach ( BaseCreature bc in pets )
				bc.MoveToWorld( loc, map );
		}

		public virtual void PackItem( Item item )
		{
			// In this stub a summoned creature still gets the item, unlike the host server, which
			// deletes it; nor does this stub try to stack the item onto a like one already in the
			// pack.
			Container pack = Backpack;
			if ( pack == null )
			{
				pack = new Backpack();
				AddItem( pack );
			}
			pack.DropItem( item );
		}

		public void PackGold( int amount ) { if ( amount > 0 ) PackItem( new Gold( amount ) ); }
		public void PackGold( int min, int max ) { PackGold( Utility.RandomMinMax( min, max ) ); }

		private static Type[] m_Regs = new Type[] { typeof( BlackPearl ), typeof( Bloodmoss ), typeof( Garlic ), typeof( Ginseng ), typeof( MandrakeRoot ), typeof( Nightshade ), typeof( SulfurousAsh ), typeof( SpidersSilk ) };
		private static Type[] m_NecroRegs = new Type[] { typeof( BatWing ), typeof( GraveDust ) };

		private void PackRandom( Type[] types, int amount )
		{
			if ( amount <= 0 )
				return;
			Item item = Loot.Construct( types[Utility.Random( types.Length )] );
			if ( item != null )
			{
				item.Amount = amount;
				PackItem( item );
			}
		}

		public void PackReg( int amount ) { PackRandom( m_Regs, amount ); }
		public void PackReg( int min, int max ) { PackReg( Utility.RandomMinMax( min, max ) ); }
		public void PackNecroReg( int amount ) { PackRandom( m_NecroRegs, amount ); }
		public void PackNecroReg( int min, int max ) { PackNecroReg( Utility.RandomMinMax( min, max ) ); }

		public virtual void AddLoot( LootPack pack ) { AddLoot( pack, 1 ); }
		private bool m_Spawning;

		public virtual void AddLoot( LootPack pack, int amount )
		{
			if ( Summoned )
				return;
			Container backpack = Backpack;
			if ( backpack == null )
				AddItem( backpack = new Backpack() );
			for ( int i = 0; i < amount; ++i )
				pack.Generate( backpack, m_Spawning );
		}

		public virtual void GenerateLoot() { }

		/// <summary>Runs GenerateLoot at creation (spawning) and at death.</summary>
		public void GenerateLoot( bool spawning )
		{
			m_Spawning = spawning;
			GenerateLoot();
			m_Spawning = false;
		}

		/// <summary>A creature hurt while it fights no one turns on the damager.</summary>
		public override void Damage( int amount, Mobile from )
		{
			base.Damage( amount, from );
			if ( from != null && from != this && Alive && Combatant == null )
				Combatant = from;
		}

		public override bool OnBeforeDeath()
		{
			if ( !Summoned )
				GenerateLoot( false );
			return base.OnBeforeDeath();
		}

		/// <summary>The last player who hurt this creature within the damage entries' time.</summary>
		public Mobile LastPlayerDamager
		{
			get
			{
				DamageEntry last = null;
				foreach ( DamageEntry de in DamageEntries )
					if ( de.Damager != null && de.Damager.Player && !de.HasExpired && ( last == null || de.LastDamage >= last.LastDamage ) )
						last = de;
				return last == null ? null : last.Damager;
			}
		}

		/// <summary>The host's hand-ons after a creature's death: the artifact rolls and the creature-death
		/// event with the last player damager as killer; then a corpse the kind does not keep is deleted.</summary>
		protected override void OnAfterDeath( Container c )
		{
			Mobile killer = LastPlayerDamager;
			if ( killer != null && !Summoned )
			{
				Server.Misc.MlMartys.HandleKill( this, killer );
				Server.Misc.OSI10Anniversary.HandleKill( this, killer );
				Server.Misc.TreasuresOfFelucca.HandleKill( this, killer );
			}
			EventSink.InvokeCreatureDeath( new CreatureDeathEventArgs( this, killer, c ) );
			if ( DeleteCorpseOnDeath && c != null )
				c.Delete();
		}

		/// <summary>Every mobile whose damage has not expired with its share, most damage first; the right to loot
		/// goes to those who did at least a tenth of the greater of the total damage and the hits maximum.</summary>
		public static List<DamageStore> GetLootingRights( List<DamageEntry> damageEntries, int hitsMax )
		{
			List<DamageStore> rights = new List<DamageStore>();
			long total = 0;
			foreach ( DamageEntry de in damageEntries )
			{
				if ( de.HasExpired || de.Damager == null || de.Damager.Deleted || de.DamageGiven <= 0 )
					continue;
				DamageStore ds = rights.Find( r => r.m_Mobile == de.Damager );
				if ( ds == null )
					rights.Add( ds = new DamageStore( de.Damager, 0 ) );
				ds.m_Damage += de.DamageGiven;
				total += de.DamageGiven;
			}
			foreach ( DamageStore ds in rights )
				ds.m_HasRight = ds.m_Damage * 10L >= Math.Max( total, hitsMax );
			rights.Sort( ( a, b ) => b.m_Damage - a.m_Damage );
			return rights;
		}

		/// <summary>The shard's count of players in this creature's region.</summary>
		public int GetPlayersInRegion()
		{
			Region region = Region;
			int count = 0;
			foreach ( Mobile m in World.Mobiles.Values )
				if ( m.Player && !m.Deleted && m.Map == Map && m.Region == region )
					++count;
			return count;
		}

		// Shard's additions whose behaviour comes with the combat and loot work.
		/// <summary>The held weapon goes into the pack and a weapon from the pack is held: the index-th from 1, or a random one for 0.</summary>
		public void SwapWeapon( int index )
		{
			Container pack = Backpack;
			List<Item> weapons = pack == null ? new List<Item>() : pack.Items.FindAll( i => i is BaseWeapon );
			if ( weapons.Count == 0 )
				return;
			Item next = index > 0 && index <= weapons.Count ? weapons[index - 1] : weapons[Utility.Random( weapons.Count )];
			Item held = Weapon;
			if ( held != null )
				pack.DropItem( held );
			Item worn = FindItemOnLayer( next.Layer );
			if ( worn != null )
				pack.DropItem( worn );
			EquipItem( next );
		}
		public void PackSWScroll( int amount ) { }

		public virtual bool IsInvulnerable { get { return false; } }
		public override bool CanBeDamaged() { return !IsInvulnerable && base.CanBeDamaged(); }
		public virtual bool BardImmune { get { return false; } }
		public virtual bool Unprovokable { get { return BardImmune; } }
		public virtual bool Uncalmable { get { return BardImmune; } }
		public virtual bool AlwaysMurderer { get { return false; } }
		public virtual bool InitialInnocent { get { return false; } }
		public virtual bool CanRummageCorpses { get { return false; } }
		public virtual bool ReacquireOnMovement { get { return false; } }
		public virtual bool AutoDispel { get { return false; } }
		public virtual double AutoDispelChance { get { return 1.0; } }
		public virtual double DispelDifficulty { get { return 0.0; } }
		public virtual double DispelFocus { get { return 20.0; } }
		public virtual bool IsDispellable { get { return Summoned; } }
		public virtual bool BleedImmune { get { return false; } }
		public virtual bool NoFlee { get { return false; } }
		public virtual bool DeleteCorpseOnDeath { get { return false; } }
		public virtual bool IsMLCreature { get { return false; } }
		public virtual bool IsMLBoss { get { return false; } }
		public virtual bool CantbeSupreme { get { return false; } }
		public virtual bool CantbeParagon { get { return false; } }
		public virtual bool ShowFameTitle { get { return true; } }
		public virtual bool ClickTitle { get { return true; } }
		public virtual bool IgnoreYoungProtection { get { return false; } }
		public virtual bool StatLossAfterTame { get { return false; } }
		public virtual bool CanAngerOnTame { get { return false; } }
		public virtual bool ForceRemember { get { return false; } }
		public virtual bool DisallowAllMoves { get { return false; } }
		public virtual bool CantPVP { get { return false; } }
		public virtual int TreasureMapLevel { get { return -1; } }
		public virtual double MLChestChance { get { return 0.0; } }
		public virtual int BonusHPR { get { return 0; } }
		public virtual double BonusPetDamageScalar { get { return 1.0; } }
		/// <summary>1.0 when the master's Animal Taming reaches MinTameSkill, below it that skill's share of MinTameSkill.</summary>
		public virtual double GetControlChance( Mobile m ) { double taming = m.Skills[SkillName.AnimalTaming].Value; return taming >= MinTameSkill ? 1.0 : taming / MinTameSkill; }
		public virtual double WeaponAbilityChance { get { return 0.4; } }
		public virtual double SwitchWeaponChance { get { return 0.0; } }
		public virtual double TargetTamerChance { get { return 0.0; } }
		public virtual int ArcaneLevel { get { return 0; } }
		public virtual int SuperAI_DelayMax { get { return 0; } }
		public virtual int SuperAI_Intensity { get { return 0; } }
		public virtual OppositionGroup OppositionGroup { get { return null; } }
		public virtual WeaponAbility GetWeaponAbility() { return null; }

		public virtual Poison PoisonImmune { get { return null; } }

		public override void ApplyPoison( Mobile from, Poison poison )
		{
			if ( poison != null && ( PoisonImmune == null || PoisonImmune.Level < poison.Level ) )
				base.ApplyPoison( from, poison );
		}
		public virtual Poison HitPoison { get { return null; } }
		public virtual double HitPoisonChance { get { return 0.5; } }

		public virtual int Meat { get { return 0; } }
		public virtual MeatType MeatType { get { return MeatType.Ribs; } }
		public virtual int Hides { get { return 0; } }
		public virtual HideType HideType { get { return HideType.Regular; } }
		public virtual int Scales { get { return 0; } }
		public virtual ScaleType ScaleType { get { return ScaleType.Red; } }
		public virtual int Feathers { get { return 0; } }
		public virtual FoodType FavoriteFood { get { return FoodType.Meat; } }
		public virtual PackInstinct PackInstinct { get { return PackInstinct.None; } }

		public virtual bool HasBreath { get { return false; } }
		public virtual int breathtargets { get { return 1; } }
		/// <summary>
		/// In this stub the scalar is 0.16 at every expansion; the host server gives 0.05 before
		/// AOS.
		/// </summary>
		public virtual double BreathDamageScalar { get { return 0.16; } }
		public virtual double BreathMinDelay { get { return 10.0; } }
		public virtual double BreathMaxDelay { get { return 15.0; } }
		public virtual int BreathPhysicalDamage { get { return 0; } }
		public virtual int BreathFireDamage { get { return 100; } }
		public virtual int BreathColdDamage { get { return 0; } }
		public virtual int BreathPoisonDamage { get { return 0; } }
		public virtual int BreathEnergyDamage { get { return 0; } }
		public virtual int BreathEffectHue { get { return 0; } }

		// The shard's damaging aura.
		public virtual double AuraChance { get { return 0.0; } }
		public virtual int AuraRange { get { return 2; } }
		public virtual int AuraDelayMin { get { return 10; } }
		public virtual int AuraDelayMax { get { return 20; } }
		public virtual int AuraDamageMin { get { return 0; } }
		public virtual int AuraDamageMax { get { return 0; } }
		public virtual int AuraDamagePhys { get { return 0; } }
		public virtual int AuraDamageFire { get { return 0; } }
		public virtual int AuraDamageCold { get { return 0; } }
		public virtual int AuraDamagePoison { get { return 0; } }
		public virtual int AuraDamageEnergy { get { return 0; } }
		public virtual int AuraDamageChaos { get { return 0; } }
		public virtual int AuraDamageDirect { get { return 0; } }
		public virtual int AuraEffectID { get { return 0; } }
		public virtual int AuraEffectHue { get { return 0; } }
		public virtual int AuraEffectRender { get { return 0; } }
		public virtual int AuraEffectSound { get { return 0; } }
		public virtual int AuraEffectType { get { return 0; } }
		public virtual bool AuraIgnoreLOS { get { return false; } }
		public virtual TextDefinition AuraEffectText { get { return null; } }

		public virtual void OnThink() { }
		public virtual void AlterDamageScalarFrom( Mobile caster, ref double scalar ) { }
		public virtual void OnDamagedBySpell( Mobile from ) { }
		public virtual void CheckReflect( Mobile caster, ref bool reflect ) { }
		public virtual void OnAfterSpawn() { }

		public override int GetAngerSound() { return BaseSoundID; }
		public override int GetIdleSound() { return BaseSoundID + 1; }
		public override int GetAttackSound() { return BaseSoundID + 2; }
		public override int GetHurtSound() { return BaseSoundID + 3; }
		public override int GetDeathSound() { return BaseSoundID + 4; }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// This save layout is the stub's own: worlds saved by the host server's BaseCreature,
			// which writes more fields under a higher version, do not load with it, nor the
			// reverse.
			writer.Write( 0 ); // version
			writer.Write( (int)AI );
			writer.Write( (int)FightMode );
			writer.Write( RangePerception );
			writer.Write( RangeFight );
			writer.Write( RangeHome );
			writer.Write( Home );
			writer.Write( ActiveSpeed );
			writer.Write( PassiveSpeed );
			writer.Write( HitsMaxSeed );
			writer.Write( StamMaxSeed );
			writer.Write( ManaMaxSeed );
			writer.Write( DamageMin );
			writer.Write( DamageMax );
			writer.Write( VirtualArmor );
			writer.Write( BaseSoundID );
			writer.Write( CanSwim );
			writer.Write( m_Resistances.Length );
			for ( int i = 0; i < m_Resistances.Length; ++i )
			{
				writer.Write( m_Resistances[i] );
				writer.Write( m_DamageTypes[i] );
			}
			writer.Write( Tamable );
			writer.Write( MinTameSkill );
			writer.Write( ControlSlots );
			writer.Write( Controlled );
			writer.Write( ControlMaster );
			writer.Write( (int)ControlOrder );
			writer.Write( Summoned );
			writer.Write( SummonMaster );
			writer.Write( IsBonded );
			writer.Write( champmob );
			writer.Write( ArtyChance );
			writer.Write( dispelonsummonerdeath );
			writer.Write( Owners.Count );
			foreach ( Mobile m in Owners )
				writer.Write( m );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			AI = (AIType)reader.ReadInt();
			FightMode = (FightMode)reader.ReadInt();
			RangePerception = reader.ReadInt();
			RangeFight = reader.ReadInt();
			RangeHome = reader.ReadInt();
			Home = reader.ReadPoint3D();
			ActiveSpeed = reader.ReadDouble();
			PassiveSpeed = reader.ReadDouble();
			CurrentSpeed = PassiveSpeed;
			HitsMaxSeed = reader.ReadInt();
			StamMaxSeed = reader.ReadInt();
			ManaMaxSeed = reader.ReadInt();
			DamageMin = reader.ReadInt();
			DamageMax = reader.ReadInt();
			VirtualArmor = reader.ReadInt();
			BaseSoundID = reader.ReadInt();
			CanSwim = reader.ReadBool();
			int count = reader.ReadInt();
			for ( int i = 0; i < count; ++i )
			{
				int res = reader.ReadInt(), dmg = reader.ReadInt();
				if ( i < m_Resistances.Length )
				{
					m_Resistances[i] = res;
					m_DamageTypes[i] = dmg;
				}
			}
			Tamable = reader.ReadBool();
			MinTameSkill = reader.ReadDouble();
			ControlSlots = reader.ReadInt();
			Controlled = reader.ReadBool();
			m_ControlMaster = reader.ReadMobile();
			ControlOrder = (OrderType)reader.ReadInt();
			Summoned = reader.ReadBool();
			SummonMaster = reader.ReadMobile();
			IsBonded = reader.ReadBool();
			champmob = reader.ReadBool();
			ArtyChance = reader.ReadDouble();
			dispelonsummonerdeath = reader.ReadBool();
			count = reader.ReadInt();
			for ( int i = 0; i < count; ++i )
			{
				Mobile m = reader.ReadMobile();
				if ( m != null )
					Owners.Add( m );
			}
			StartThinking();
		}
	}
}
