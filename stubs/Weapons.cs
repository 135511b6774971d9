// Stand-in for the host game server's weapons: BaseWeapon (attributes, slayers, resource, quality,
// durability and the shard's MasterPiecePoints held and saved), the weapon kinds, weapon
// abilities, and the stock weapons (each with its damage range) and weapon artifacts the scripts name.
using System;
using System.Collections.Generic;

namespace Server.Items
{
	/// <summary>
	/// These abilities carry no behavior: WeaponAbility has no members but these fields, and all
	/// except BleedAttack and MortalStrike are plain WeaponAbility objects. In the host server,
	/// WeaponAbility is an abstract base, and each ability is its own subclass that checks mana and
	/// skill and applies its effect on a hit.
	/// </summary>
	public class WeaponAbility
	{
		public static readonly WeaponAbility ArmorIgnore = new WeaponAbility();
		public static readonly WeaponAbility BleedAttack = new Server.Items.BleedAttack();
		public static readonly WeaponAbility ConcussionBlow = new WeaponAbility();
		public static readonly WeaponAbility CrushingBlow = new WeaponAbility();
		public static readonly WeaponAbility Disarm = new WeaponAbility();
		public static readonly WeaponAbility Dismount = new WeaponAbility();
		public static readonly WeaponAbility DoubleStrike = new WeaponAbility();
		public static readonly WeaponAbility InfectiousStrike = new WeaponAbility();
		public static readonly WeaponAbility MortalStrike = new Server.Items.MortalStrike();
		public static readonly WeaponAbility ParalyzingBlow = new WeaponAbility();
		public static readonly WeaponAbility WhirlwindAttack = new WeaponAbility();
		public static readonly WeaponAbility NerveStrike = new WeaponAbility();
		public static readonly WeaponAbility TalonStrike = new WeaponAbility();
		public static readonly WeaponAbility ShadowStrike = new WeaponAbility();
		public static readonly WeaponAbility DualWield = new WeaponAbility();
		public static readonly WeaponAbility Bladeweave = new WeaponAbility();
	}

	public class BleedAttack : WeaponAbility
	{
		private static readonly Dictionary<Mobile, Timer> m_Bleeding = new Dictionary<Mobile, Timer>();

		public static bool IsBleeding( Mobile m ) { return m_Bleeding.ContainsKey( m ); }

		/// <summary>The wound bleeds every 2 seconds, five times, for 1 to 10 each, credited to FROM.</summary>
		public static void BeginBleed( Mobile m, Mobile from )
		{
			Timer old;
			if ( m_Bleeding.TryGetValue( m, out old ) )
				old.Stop();
			int count = 0;
			Timer t = null;
			t = Timer.DelayCall( TimeSpan.FromSeconds( 2.0 ), TimeSpan.FromSeconds( 2.0 ), () =>
			{
				if ( m.Alive && !m.Deleted )
					m.Damage( Utility.RandomMinMax( 1, 10 ), from );
				if ( ++count >= 5 || !m.Alive || m.Deleted )
				{
					t.Stop();
					m_Bleeding.Remove( m );
					m.SendMessage( "You are no longer bleeding." );
				}
			} );
			m_Bleeding[m] = t;
			m.SendMessage( "You are bleeding!" );
		}
	}

	public class MortalStrike : WeaponAbility
	{
		private static readonly Dictionary<Mobile, DateTime> m_Wounded = new Dictionary<Mobile, DateTime>();

		/// <summary>A wounded mobile cannot be healed until its wound closes.</summary>
		public static bool IsWounded( Mobile m )
		{
			DateTime end;
			return m_Wounded.TryGetValue( m, out end ) && DateTime.UtcNow < end;
		}

		public static void BeginWound( Mobile m, TimeSpan duration )
		{
			m_Wounded[m] = DateTime.UtcNow + duration;
			m.SendMessage( "You have been mortally wounded!" );
		}
	}

	public abstract class BaseWeapon : Item
	{
		private AosAttributes m_Attributes = new AosAttributes();
		private AosWeaponAttributes m_WeaponAttributes = new AosWeaponAttributes();
		private AosElementAttributes m_AosElementDamages = new AosElementAttributes();
		private AosSkillBonuses m_SkillBonuses = new AosSkillBonuses();
		private int m_MinDamage = -1, m_MaxDamage = -1, m_StrReq = -1;
		private double m_Speed = -1.0;

		public AosAttributes Attributes { get { return m_Attributes; } }
		public AosWeaponAttributes WeaponAttributes { get { return m_WeaponAttributes; } }
		public AosElementAttributes AosElementDamages { get { return m_AosElementDamages; } }
		public AosSkillBonuses SkillBonuses { get { return m_SkillBonuses; } }

		public SlayerName Slayer { get; set; }
		public SlayerName Slayer2 { get; set; }
		public CraftResource Resource { get; set; }
		public WeaponQuality Quality { get; set; }
		public Mobile Crafter { get; set; }
		public SkillName Skill { get; set; }
		public int HitPoints { get; set; }
		public int MaxHitPoints { get; set; }
		/// <summary>The shard's upgrade points, spent by the masterpiece upgrade items.</summary>
		public int MasterPiecePoints { get; set; }
		public int MaxRange { get; set; }

		/// <summary>
		/// No weapon in this stub overrides PrimaryAbility or SecondaryAbility, so every weapon
		/// here has no abilities. In the host server, each weapon names a primary and a secondary
		/// ability.
		/// </summary>
		public virtual WeaponAbility PrimaryAbility { get { return null; } }
		public virtual WeaponAbility SecondaryAbility { get { return null; } }
		/// <summary>
		/// No weapon here overrides AosStrengthReq or SpeedSecs, so StrRequirement and Speed read 0
		/// unless they are set directly. The host's weapons each give their own strength
		/// requirement and swing speed.
		/// </summary>
		public virtual int AosStrengthReq { get { return 0; } }
		public virtual int AosMinDamage { get { return 0; } }
		public virtual int AosMaxDamage { get { return 0; } }
		public virtual double SpeedSecs { get { return 0.0; } }
		/// <summary>
		/// No weapon here overrides InitMinHits or InitMaxHits, so every weapon rolls its starting
		/// durability between 31 and 110. In the host server, each weapon gives its own range.
		/// </summary>
		public virtual int InitMinHits { get { return 31; } }
		public virtual int InitMaxHits { get { return 110; } }
		public virtual SkillName DefSkill { get { return SkillName.Swords; } }

		public int MinDamage { get { return m_MinDamage == -1 ? AosMinDamage : m_MinDamage; } set { m_MinDamage = value; } }
		public int MaxDamage { get { return m_MaxDamage == -1 ? AosMaxDamage : m_MaxDamage; } set { m_MaxDamage = value; } }
		public int StrRequirement { get { return m_StrReq == -1 ? AosStrengthReq : m_StrReq; } set { m_StrReq = value; } }
		public double Speed { get { return m_Speed < 0.0 ? SpeedSecs : m_Speed; } set { m_Speed = value; } }

		public BaseWeapon( int itemID ) : base( itemID )
		{
			// This stub fixes the layer to one-handed, and the axe, spear, pole-arm, staff and
			// ranged kinds then change it to two-handed. The host's BaseWeapon takes the layer
			// from the item's tile data instead.
			Layer = Layer.OneHanded;
			Resource = CraftResource.Iron;
			Quality = WeaponQuality.Regular;
			Skill = DefSkill;
			MaxRange = 1;
			HitPoints = MaxHitPoints = Utility.RandomMinMax( InitMinHits, InitMaxHits );
		}

		public BaseWeapon( Serial serial ) : base( serial ) { }

		/// <summary>
		/// OnHit is empty, and no weapon here overrides it, so a hit routed through this stub deals
		/// no damage and triggers nothing. In the host server, OnHit works out and deals the damage
		/// and applies slayers, hit effects and the weapon ability.
		/// </summary>
		public virtual void OnHit( Mobile attacker, Mobile defender, double damageBonus ) { }

		private static readonly Dictionary<Mobile, DateTime> m_Muted = new Dictionary<Mobile, DateTime>();

		/// <summary>The shard's weapon mute: the mobile cannot swing for the given seconds.</summary>
		public static void Mute( Mobile m, int amount, double duration ) { m_Muted[m] = DateTime.UtcNow.AddSeconds( amount ); }

		public static bool IsMuted( Mobile m ) { DateTime end; return m_Muted.TryGetValue( m, out end ) && DateTime.UtcNow < end; }

		/// <summary>
		/// This stub writes its own flat layout, one field after another under version 0. The
		/// host's BaseWeapon writes a different, higher-versioned layout that records in flags
		/// which fields are set, so the two save formats do not match.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 ); // version
			m_Attributes.Serialize( writer );
			m_WeaponAttributes.Serialize( writer );
			m_AosElementDamages.Serialize( writer );
			m_SkillBonuses.Serialize( writer );
			writer.Write( (int)Slayer );
			writer.Write( (int)Slayer2 );
			writer.Write( (int)Resource );
			writer.Write( (int)Quality );
			writer.Write( Crafter );
			writer.Write( (int)Skill );
			writer.Write( HitPoints );
			writer.Write( MaxHitPoints );
			writer.Write( MasterPiecePoints );
			writer.Write( MaxRange );
			writer.Write( m_MinDamage );
			writer.Write( m_MaxDamage );
			writer.Write( m_StrReq );
			writer.Write( m_Speed );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			m_Attributes.Deserialize( reader );
			m_WeaponAttributes.Deserialize( reader );
			m_AosElementDamages.Deserialize( reader );
			m_SkillBonuses.Deserialize( reader );
			Slayer = (SlayerName)reader.ReadInt();
			Slayer2 = (SlayerName)reader.ReadInt();
			Resource = (CraftResource)reader.ReadInt();
			Quality = (WeaponQuality)reader.ReadInt();
			Crafter = reader.ReadMobile();
			Skill = (SkillName)reader.ReadInt();
			HitPoints = reader.ReadInt();
			MaxHitPoints = reader.ReadInt();
			MasterPiecePoints = reader.ReadInt();
			MaxRange = reader.ReadInt();
			m_MinDamage = reader.ReadInt();
			m_MaxDamage = reader.ReadInt();
			m_StrReq = reader.ReadInt();
			m_Speed = reader.ReadDouble();
		}
	}

	public abstract class BaseSword : BaseWeapon
	{
		public override SkillName DefSkill { get { return SkillName.Swords; } }

		public BaseSword( int itemID ) : base( itemID ) { }
		public BaseSword( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseAxe : BaseWeapon
	{
		public override SkillName DefSkill { get { return SkillName.Swords; } }

		public BaseAxe( int itemID ) : base( itemID ) { Layer = Layer.TwoHanded; }
		public BaseAxe( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseKnife : BaseWeapon
	{
		public override SkillName DefSkill { get { return SkillName.Swords; } }

		public BaseKnife( int itemID ) : base( itemID ) { }
		public BaseKnife( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseBashing : BaseWeapon
	{
		public override SkillName DefSkill { get { return SkillName.Macing; } }

		public BaseBashing( int itemID ) : base( itemID ) { }
		public BaseBashing( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseSpear : BaseWeapon
	{
		public override SkillName DefSkill { get { return SkillName.Fencing; } }

		public BaseSpear( int itemID ) : base( itemID ) { Layer = Layer.TwoHanded; }
		public BaseSpear( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BasePoleArm : BaseWeapon
	{
		public override SkillName DefSkill { get { return SkillName.Swords; } }

		public BasePoleArm( int itemID ) : base( itemID ) { Layer = Layer.TwoHanded; }
		public BasePoleArm( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseStaff : BaseWeapon
	{
		public override SkillName DefSkill { get { return SkillName.Macing; } }

		public BaseStaff( int itemID ) : base( itemID ) { Layer = Layer.TwoHanded; }
		public BaseStaff( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseRanged : BaseWeapon
	{
		public override SkillName DefSkill { get { return SkillName.Archery; } }

		public BaseRanged( int itemID ) : base( itemID ) { Layer = Layer.TwoHanded; MaxRange = 10; }
		public BaseRanged( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Longsword : BaseSword
	{
		[Constructable]
		public Longsword() : base( 0xF61 ) { }
		public Longsword( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 14; } } public override int AosMaxDamage { get { return 17; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Broadsword : BaseSword
	{
		[Constructable]
		public Broadsword() : base( 0xF5E ) { }
		public Broadsword( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 13; } } public override int AosMaxDamage { get { return 16; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class VikingSword : BaseSword
	{
		[Constructable]
		public VikingSword() : base( 0x13B9 ) { }
		public VikingSword( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 15; } } public override int AosMaxDamage { get { return 18; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Wakizashi : BaseSword
	{
		[Constructable]
		public Wakizashi() : base( 0x27A4 ) { }
		public Wakizashi( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 10; } } public override int AosMaxDamage { get { return 13; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RadiantScimitar : BaseSword
	{
		[Constructable]
		public RadiantScimitar() : base( 0x2D33 ) { }
		public RadiantScimitar( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 11; } } public override int AosMaxDamage { get { return 14; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RuneBlade : BaseSword
	{
		[Constructable]
		public RuneBlade() : base( 0x2D32 ) { }
		public RuneBlade( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 14; } } public override int AosMaxDamage { get { return 17; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// Kryss inherits the Swords skill from BaseSword in this stub. The host's Kryss overrides its
	/// skill to Fencing.
	/// </summary>
	public class Kryss : BaseSword
	{
		[Constructable]
		public Kryss() : base( 0x1401 ) { }
		public Kryss( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 9; } } public override int AosMaxDamage { get { return 12; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// Dagger inherits the Swords skill from BaseKnife in this stub. The host's Dagger overrides
	/// its skill to Fencing.
	/// </summary>
	public class Dagger : BaseKnife
	{
		[Constructable]
		public Dagger() : base( 0xF52 ) { }
		public Dagger( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 8; } } public override int AosMaxDamage { get { return 11; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ButcherKnife : BaseKnife
	{
		[Constructable]
		public ButcherKnife() : base( 0x13F6 ) { }
		public ButcherKnife( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 8; } } public override int AosMaxDamage { get { return 10; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Cleaver : BaseKnife
	{
		[Constructable]
		public Cleaver() : base( 0xEC3 ) { }
		public Cleaver( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 10; } } public override int AosMaxDamage { get { return 13; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class AssassinSpike : BaseKnife
	{
		[Constructable]
		public AssassinSpike() : base( 0x2D21 ) { }
		public AssassinSpike( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 9; } } public override int AosMaxDamage { get { return 12; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Club : BaseBashing
	{
		[Constructable]
		public Club() : base( 0x13B4 ) { }
		public Club( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 10; } } public override int AosMaxDamage { get { return 13; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Mace : BaseBashing
	{
		[Constructable]
		public Mace() : base( 0xF5C ) { }
		public Mace( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 11; } } public override int AosMaxDamage { get { return 14; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Maul : BaseBashing
	{
		[Constructable]
		public Maul() : base( 0x143B ) { }
		public Maul( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 13; } } public override int AosMaxDamage { get { return 16; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WarMace : BaseBashing
	{
		[Constructable]
		public WarMace() : base( 0x1407 ) { }
		public WarMace( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 15; } } public override int AosMaxDamage { get { return 18; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ShortSpear : BaseSpear
	{
		[Constructable]
		public ShortSpear() : base( 0x1403 ) { }
		public ShortSpear( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 10; } } public override int AosMaxDamage { get { return 13; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class TribalSpear : BaseSpear
	{
		[Constructable]
		public TribalSpear() : base( 0xF62 ) { }
		public TribalSpear( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 12; } } public override int AosMaxDamage { get { return 15; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WarFork : BaseSpear
	{
		[Constructable]
		public WarFork() : base( 0x1405 ) { }
		public WarFork( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 11; } } public override int AosMaxDamage { get { return 14; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Pitchfork : BaseSpear
	{
		[Constructable]
		public Pitchfork() : base( 0xE87 ) { }
		public Pitchfork( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 12; } } public override int AosMaxDamage { get { return 14; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Halberd : BasePoleArm
	{
		[Constructable]
		public Halberd() : base( 0x143E ) { }
		public Halberd( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 17; } } public override int AosMaxDamage { get { return 20; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Scythe : BasePoleArm
	{
		[Constructable]
		public Scythe() : base( 0x26BA ) { }
		public Scythe( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 15; } } public override int AosMaxDamage { get { return 18; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BlackStaff : BaseStaff
	{
		[Constructable]
		public BlackStaff() : base( 0xDF0 ) { }
		public BlackStaff( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 13; } } public override int AosMaxDamage { get { return 16; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GnarledStaff : BaseStaff
	{
		[Constructable]
		public GnarledStaff() : base( 0x13F8 ) { }
		public GnarledStaff( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 14; } } public override int AosMaxDamage { get { return 17; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ShepherdsCrook : BaseStaff
	{
		[Constructable]
		public ShepherdsCrook() : base( 0xE81 ) { }
		public ShepherdsCrook( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 12; } } public override int AosMaxDamage { get { return 14; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Bow : BaseRanged
	{
		[Constructable]
		public Bow() : base( 0x13B2 ) { }
		public Bow( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 15; } } public override int AosMaxDamage { get { return 19; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class CompositeBow : BaseRanged
	{
		[Constructable]
		public CompositeBow() : base( 0x26C2 ) { }
		public CompositeBow( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 14; } } public override int AosMaxDamage { get { return 18; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Yumi : BaseRanged
	{
		[Constructable]
		public Yumi() : base( 0x27A5 ) { }
		public Yumi( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 16; } } public override int AosMaxDamage { get { return 19; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>
	/// The artifacts in this stub set only a name on top of their base weapon. The host's artifacts
	/// also set a hue, a label number and their attributes in the constructor.
	/// </summary>
	public class BladeOfTheRighteous : Longsword
	{
		[Constructable]
		public BladeOfTheRighteous() { Name = "Blade of the Righteous"; }
		public BladeOfTheRighteous( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BladeDance : RuneBlade
	{
		[Constructable]
		public BladeDance() { Name = "Blade Dance"; }
		public BladeDance( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Bonesmasher : BaseBashing
	{
		[Constructable]
		public Bonesmasher() : base( 0x2D24 ) { Name = "Bonesmasher"; }
		public Bonesmasher( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 13; } } public override int AosMaxDamage { get { return 16; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Boomstick : BaseStaff
	{
		[Constructable]
		public Boomstick() : base( 0x2D25 ) { Name = "Boomstick"; }
		public Boomstick( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 10; } } public override int AosMaxDamage { get { return 13; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DragonsEnd : Longsword
	{
		[Constructable]
		public DragonsEnd() { Name = "Dragon's End"; }
		public DragonsEnd( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EvocaricusSword : VikingSword
	{
		[Constructable]
		public EvocaricusSword() { Name = "Evocaricus"; }
		public EvocaricusSword( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FleshRipper : AssassinSpike
	{
		[Constructable]
		public FleshRipper() { Name = "Flesh Ripper"; }
		public FleshRipper( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class GeoffreysAxe : BaseAxe
	{
		[Constructable]
		public GeoffreysAxe() : base( 0xF45 ) { Name = "Geoffrey's Axe"; }
		public GeoffreysAxe( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 15; } } public override int AosMaxDamage { get { return 18; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class JaanasStaff : GnarledStaff
	{
		[Constructable]
		public JaanasStaff() { Name = "Jaana's Staff"; }
		public JaanasStaff( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class KatrinasCrook : ShepherdsCrook
	{
		[Constructable]
		public KatrinasCrook() { Name = "Katrina's Crook"; }
		public KatrinasCrook( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LordBlackthornsExemplar : WarMace
	{
		[Constructable]
		public LordBlackthornsExemplar() { Name = "Lord Blackthorn's Exemplar"; }
		public LordBlackthornsExemplar( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RaedsGlory : BaseKnife
	{
		[Constructable]
		public RaedsGlory() : base( 0x2D23 ) { Name = "Raed's Glory"; }
		public RaedsGlory( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 9; } } public override int AosMaxDamage { get { return 12; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RighteousAnger : BaseSword
	{
		[Constructable]
		public RighteousAnger() : base( 0x2D35 ) { Name = "Righteous Anger"; }
		public RighteousAnger( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 12; } } public override int AosMaxDamage { get { return 15; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SoulSeeker : RadiantScimitar
	{
		[Constructable]
		public SoulSeeker() { Name = "Soul Seeker"; }
		public SoulSeeker( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class TalonBite : BaseAxe
	{
		[Constructable]
		public TalonBite() : base( 0x2D28 ) { Name = "Talon Bite"; }
		public TalonBite( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 16; } } public override int AosMaxDamage { get { return 19; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WildFireBow : BaseRanged
	{
		[Constructable]
		public WildFireBow() : base( 0x2D1E ) { Name = "Wildfire Bow"; }
		public WildFireBow( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 14; } } public override int AosMaxDamage { get { return 18; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Windsong : BaseRanged
	{
		[Constructable]
		public Windsong() : base( 0x2D2B ) { Name = "Windsong"; }
		public Windsong( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 9; } } public override int AosMaxDamage { get { return 13; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BladeOfAgony : Kryss
	{
		[Constructable]
		public BladeOfAgony() { Name = "Blade of Agony"; }
		public BladeOfAgony( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BlightGrippedLongbow : Bow
	{
		[Constructable]
		public BlightGrippedLongbow() { Name = "Blight Gripped Longbow"; }
		public BlightGrippedLongbow( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ColdForgedBlade : BaseSword
	{
		[Constructable]
		public ColdForgedBlade() : base( 0x2D20 ) { Name = "Cold Forged Blade"; }
		public ColdForgedBlade( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 11; } } public override int AosMaxDamage { get { return 14; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LuminousRuneBlade : RuneBlade
	{
		[Constructable]
		public LuminousRuneBlade() { Name = "Luminous Rune Blade"; }
		public LuminousRuneBlade( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MischiefMaker : BaseRanged
	{
		[Constructable]
		public MischiefMaker() : base( 0x2D2B ) { Name = "Mischief Maker"; }
		public MischiefMaker( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 9; } } public override int AosMaxDamage { get { return 13; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class OverseerSunderedBlade : RadiantScimitar
	{
		[Constructable]
		public OverseerSunderedBlade() { Name = "Overseer Sundered Blade"; }
		public OverseerSunderedBlade( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class PhantomStaff : BaseStaff
	{
		[Constructable]
		public PhantomStaff() : base( 0x2D25 ) { Name = "Phantom Staff"; }
		public PhantomStaff( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 10; } } public override int AosMaxDamage { get { return 13; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RuneCarvingKnife : AssassinSpike
	{
		[Constructable]
		public RuneCarvingKnife() { Name = "Rune Carving Knife"; }
		public RuneCarvingKnife( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ShardThrasher : BaseBashing
	{
		[Constructable]
		public ShardThrasher() : base( 0x2D24 ) { Name = "Shard Thrasher"; }
		public ShardThrasher( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 13; } } public override int AosMaxDamage { get { return 16; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SilvanisFeywoodBow : BaseRanged
	{
		[Constructable]
		public SilvanisFeywoodBow() : base( 0x2D1E ) { Name = "Silvani's Feywood Bow"; }
		public SilvanisFeywoodBow( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 14; } } public override int AosMaxDamage { get { return 18; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class TheNightReaper : BaseRanged
	{
		[Constructable]
		public TheNightReaper() : base( 0x26C3 ) { Name = "The Night Reaper"; }
		public TheNightReaper( Serial serial ) : base( serial ) { }
		public override int AosMinDamage { get { return 10; } } public override int AosMaxDamage { get { return 13; } }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
