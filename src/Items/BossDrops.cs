/*
 * Builds short-lived damaging floor hazards and a set of boss-drop and reward items.
 * BaseResidueColumn starts a one-second repeating timer in its constructor. On each tick it either
 * deletes the column once its duration has passed, or gathers the mobiles on its tile that CanHarm
 * accepts and hands each one a random amount through the subclass's Damage override, which picks
 * the damage type and the message. Deleting a column stops its timer, and a column read back from
 * a save deletes itself. The other classes mostly just set graphic, name, hue, weight, layer or
 * amount over a base item, and each persists one version number.
 */
using System;
using System.Collections.Generic;
using Server;
using Server.Mobiles;

namespace Server.Items
{
	/// <summary>
	/// Abstract hazard. Subclasses must supply Damage and may replace CanHarm. The owner may be
	/// null, because the parameterless constructors below pass none.
	/// </summary>
	public abstract class BaseResidueColumn : Item
	{
		/// <summary>
		/// Stored and exposed through Owner. The Damage overrides in this file pass the victim as
		/// its own source rather than this mobile.
		/// </summary>
		private Mobile m_Owner;
		/// <summary>
		/// Measured from m_Created on the local clock (DateTime.Now). It is checked only on timer
		/// ticks, so expiry lands on the first tick after the span has passed.
		/// </summary>
		private TimeSpan m_Duration;
		/// <summary>
		/// Inclusive bounds handed to Utility.RandomMinMax once per victim per tick. For example, 5
		/// and 15 give each mobile its own roll between 5 and 15 on every tick.
		/// </summary>
		private int m_MinDamage;
		private int m_MaxDamage;
		private DateTime m_Created;
		/// <summary>
		/// Kept so that OnAfterDelete can stop the repeating callback.
		/// </summary>
		private Timer m_Timer;

		public Mobile Owner{ get{ return m_Owner; } }

		public BaseResidueColumn( Mobile owner, TimeSpan duration, int minDamage, int maxDamage, int itemID, int hue ) : base( itemID )
		{
			Hue = hue;
			Movable = false;

			m_Owner = owner;
			m_Duration = duration;
			m_MinDamage = minDamage;
			m_MaxDamage = maxDamage;
			m_Created = DateTime.Now;

			// A zero delay makes the first check run at the next timer pass, not one second later.
			// After that the check repeats every second.
			m_Timer = Timer.DelayCall( TimeSpan.Zero, TimeSpan.FromSeconds( 1.0 ), new TimerCallback( OnTick ) );
		}

		public override string DefaultName { get { return "spell residue"; } }

		/// <summary>
		/// Decides who takes damage. Dead and blessed mobiles are skipped, as are the two excluded
		/// types. Overrides replace this whole test rather than adding to it.
		/// </summary>
		public virtual bool CanHarm( Mobile m )
		{
			return m.Alive && !m.Blessed && !( m is PumpkinKing ) && !( m is ExpiringWispOfMagic );
		}

		/// <summary>
		/// Applies one tick's rolled amount to one victim. The subclass chooses the damage type and
		/// what the victim is told.
		/// </summary>
		public abstract void Damage( Mobile m, int amount );

		/// <summary>
		/// Stops the timer so that OnTick no longer runs against a deleted item.
		/// </summary>
		public override void OnAfterDelete()
		{
			if ( m_Timer != null )
				m_Timer.Stop();
		}

		private void OnTick()
		{
			// Expiry is tested before any damage, and the method returns right after Delete, so a
			// removed column scans nothing. With the default 5 seconds and ticks at roughly 0, 1,
			// 2, 3, 4 and 5 seconds, deletion happens on the first tick whose elapsed time exceeds
			// 5 seconds.
			if ( DateTime.Now - m_Created > m_Duration )
			{
				Delete();
				return;
			}

			// Victims are collected first and damaged afterwards, so that damage, which can kill a
			// mobile, runs outside the range enumeration.
			List<Mobile> targets = new List<Mobile>();

			// A range of 0 limits the scan to objects on the column's own tile.
			foreach ( object o in GetObjectsInRange( 0 ) )
			{
				if ( o is Mobile && CanHarm( (Mobile)o ) )
					targets.Add( (Mobile)o );
			}

			// Each victim gets a separate roll, so two mobiles on the tile can take different
			// amounts in the same tick.
			foreach ( Mobile m in targets )
				Damage( m, Utility.RandomMinMax( m_MinDamage, m_MaxDamage ) );
		}

		/// <summary>
		/// Used when loading. The fields keep their defaults and no timer is started here.
		/// </summary>
		public BaseResidueColumn( Serial serial ) : base( serial )
		{
		}

		/// <summary>
		/// Only a version number is written. Owner, duration, damage range and creation time are
		/// not saved.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			// The version is still read so the stream stays aligned, and then the column removes
			// itself. A residue column never survives a save and load. Subclasses read their own
			// version int after this returns.
			Delete();
		}
	}

	public class PainColumn : BaseResidueColumn
	{
		/// <summary>
		/// The default hazard has no owner, lasts 5 seconds and rolls 5 to 15 damage per victim
		/// each tick.
		/// </summary>
		[Constructable]
		public PainColumn() : this( null, TimeSpan.FromSeconds( 5 ), 5, 15 )
		{
		}

		[Constructable]
		public PainColumn( Mobile owner, TimeSpan duration, int minDamage, int maxDamage ) : base( owner, duration, minDamage, maxDamage, 0x3709, 1157 )
		{
		}

		/// <summary>
		/// Deals all of the amount as physical damage, and the victim is passed as both target and
		/// source.
		/// </summary>
		public override void Damage( Mobile m, int amount )
		{
			AOS.Damage( m, m, amount, 100, 0, 0, 0, 0 );
			m.SendMessage( "The magical residue tears at your flesh." );
		}

		public PainColumn( Serial serial ) : base( serial )
		{
		}

		/// <summary>
		/// A second version int is written after the base class's. The matching Deserialize reads
		/// them in the same order, base first.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	public class DeathColumn : BaseResidueColumn
	{
		/// <summary>
		/// Same defaults as PainColumn: no owner, 5 seconds, 5 to 15 per tick.
		/// </summary>
		[Constructable]
		public DeathColumn() : this( null, TimeSpan.FromSeconds( 5 ), 5, 15 )
		{
		}

		[Constructable]
		public DeathColumn( Mobile owner, TimeSpan duration, int minDamage, int maxDamage ) : base( owner, duration, minDamage, maxDamage, 0x3709, 1175 )
		{
		}

		/// <summary>
		/// Deals all of the amount as cold damage, with the victim as its own source.
		/// </summary>
		public override void Damage( Mobile m, int amount )
		{
			AOS.Damage( m, m, amount, 0, 0, 100, 0, 0 );
			m.SendMessage( "The magical residue drains your life." );
		}

		public DeathColumn( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class FlameColumn : BaseResidueColumn
	{
		/// <summary>
		/// Same defaults as the other columns. Only hue and damage type set these three apart.
		/// </summary>
		[Constructable]
		public FlameColumn() : this( null, TimeSpan.FromSeconds( 5 ), 5, 15 )
		{
		}

		[Constructable]
		public FlameColumn( Mobile owner, TimeSpan duration, int minDamage, int maxDamage ) : base( owner, duration, minDamage, maxDamage, 0x3709, 1359 )
		{
		}

		/// <summary>
		/// Deals all of the amount as fire damage, with the victim as its own source.
		/// </summary>
		public override void Damage( Mobile m, int amount )
		{
			AOS.Damage( m, m, amount, 0, 100, 0, 0, 0 );
			m.SendMessage( "The magical residue burns you." );
		}

		public FlameColumn( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class GrizzleAcid : BaseResidueColumn
	{
		/// <summary>
		/// Calls the base directly with a 10-second life and 10 to 20 damage per tick. The Name set
		/// next replaces the inherited "spell residue" default.
		/// </summary>
		[Constructable]
		public GrizzleAcid() : base( null, TimeSpan.FromSeconds( 10 ), 10, 20, 0x122A, 0x3F )
		{
			Name = "acid";
		}

		/// <summary>
		/// Replaces the base filter entirely, so the two types the base excludes can be hurt by
		/// acid, while MonstrousInterredGrizzle is spared.
		/// </summary>
		public override bool CanHarm( Mobile m )
		{
			return m.Alive && !m.Blessed && !( m is MonstrousInterredGrizzle );
		}

		/// <summary>
		/// Deals all of the amount as poison damage, with the victim as its own source.
		/// </summary>
		public override void Damage( Mobile m, int amount )
		{
			AOS.Damage( m, m, amount, 0, 0, 0, 100, 0 );
			m.SendMessage( "The acid burns you." );
		}

		public GrizzleAcid( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// This key and the four that follow share one graphic and weight and differ only by name. None
	/// of them defines any use behaviour here.
	/// </summary>
	public class MinionKey : Item
	{
		[Constructable]
		public MinionKey() : base( 0x100E )
		{
			Name = "Minion Key";
			Weight = 1.0;
		}

		public MinionKey( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class DolphinusKey : Item
	{
		[Constructable]
		public DolphinusKey() : base( 0x100E )
		{
			Name = "Dolphinus Key";
			Weight = 1.0;
		}

		public DolphinusKey( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class LeviathKey : Item
	{
		[Constructable]
		public LeviathKey() : base( 0x100E )
		{
			Name = "Leviath Key";
			Weight = 1.0;
		}

		public LeviathKey( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class QueenLamiaKey : Item
	{
		[Constructable]
		public QueenLamiaKey() : base( 0x100E )
		{
			Name = "Queen Lamia Key";
			Weight = 1.0;
		}

		public QueenLamiaKey( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class ScyllaKey : Item
	{
		[Constructable]
		public ScyllaKey() : base( 0x100E )
		{
			Name = "Scylla Key";
			Weight = 1.0;
		}

		public ScyllaKey( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// Adds no state of its own. Its appearance and behaviour come from DreadMushroom2 through the
	/// implicit parameterless base constructor.
	/// </summary>
	public class DreadMushroom : DreadMushroom2
	{
		[Constructable]
		public DreadMushroom()
		{
		}

		public DreadMushroom( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// A plain carried item. No reading or use behaviour is defined in this class.
	/// </summary>
	public class MiscNote : Item
	{
		[Constructable]
		public MiscNote() : base( 0x14EE )
		{
			Name = "a torn note";
			Weight = 1.0;
		}

		public MiscNote( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// This trophy and the two that follow are inert carried items, told apart by graphic, name
	/// and, for two of them, hue.
	/// </summary>
	public class DreadHornHeart : Item
	{
		[Constructable]
		public DreadHornHeart() : base( 0x1CED )
		{
			Name = "the heart of Dread Horn";
			Hue = 0x21;
			Weight = 1.0;
		}

		public DreadHornHeart( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class PutrefierSpleen : Item
	{
		[Constructable]
		public PutrefierSpleen() : base( 0x1CEE )
		{
			Name = "Putrefier's spleen";
			Hue = 0x3F;
			Weight = 1.0;
		}

		public PutrefierSpleen( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class SatyrPipe : Item
	{
		[Constructable]
		public SatyrPipe() : base( 0x2805 )
		{
			Name = "a satyr's pipe";
			Weight = 1.0;
		}

		public SatyrPipe( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// Despite its name, no use or summoning behaviour is defined in this class. It is only a
	/// named, hued item.
	/// </summary>
	public class GrizzleSummoner : Item
	{
		[Constructable]
		public GrizzleSummoner() : base( 0x2D8F )
		{
			Name = "a grizzle summoner";
			Hue = 1175;
			Weight = 1.0;
		}

		public GrizzleSummoner( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// The two Halloween items that start here only set appearance and weight.
	/// </summary>
	public class HalloweenBlood : Item
	{
		[Constructable]
		public HalloweenBlood() : base( 0x122A )
		{
			Name = "Halloween Blood";
			Weight = 1.0;
		}

		public HalloweenBlood( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class HalloweenDarkPlant : Item
	{
		[Constructable]
		public HalloweenDarkPlant() : base( 0xC96 )
		{
			Name = "Dark Plant";
			Hue = 1175;
			Weight = 1.0;
		}

		public HalloweenDarkPlant( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class EyeGlasses : Item
	{
		[Constructable]
		public EyeGlasses() : base( 0x2FB8 )
		{
			Name = "eyeglasses";
			Weight = 1.0;
			// Setting the Helm layer makes the glasses occupy the head slot when equipped, so they
			// cannot be worn together with other helm-layer items.
			Layer = Layer.Helm;
		}

		public EyeGlasses( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class FetidEssenceStatue : MonsterStatuette
	{
		[Constructable]
		public FetidEssenceStatue() : base( MonsterStatuetteType.FetidEssence )
		{
			Name = "Fetid Essence Statuette";
			// Set after the base constructor has run, so the statuette drops as regular loot
			// whatever loot type the base assigned.
			LootType = LootType.Regular;
		}

		public FetidEssenceStatue( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// A stackable resource. The parameterless constructor makes a stack of one.
	/// </summary>
	public class CoalOre : Item
	{
		[Constructable]
		public CoalOre() : this( 1 )
		{
		}

		[Constructable]
		public CoalOre( int amount ) : base( 0x19B9 )
		{
			Name = "coal";
			Hue = 1175;
			Weight = 1.0;
			Stackable = true;
			Amount = amount;
		}

		/// <summary>
		/// The amount is rolled once, at creation. For example, arguments 3 and 7 yield a single
		/// stack of 3 to 7 coal.
		/// </summary>
		[Constructable]
		public CoalOre( int min, int max ) : this( Utility.RandomMinMax( min, max ) )
		{
		}

		public CoalOre( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class TravestySushi : Food
	{
		[Constructable]
		public TravestySushi() : base( 0x2840 )
		{
			Name = "Travesty's sushi";
			Weight = 1.0;
			// Fill factor 2 is the amount of hunger this food restores per bite, as handled by
			// Food.
			FillFactor = 2;
		}

		public TravestySushi( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// This class and the seven after it only rename their base item. Stats, graphic and behaviour
	/// all come from the base class.
	/// </summary>
	public class NystulsMysticalHat : WizardsHat
	{
		[Constructable]
		public NystulsMysticalHat()
		{
			Name = "Nystul's Mystical Hat";
		}

		public NystulsMysticalHat( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class MagesLexicon : Spellbook
	{
		[Constructable]
		public MagesLexicon()
		{
			Name = "Mage's Lexicon";
		}

		public MagesLexicon( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class OrnamentOfThePKer : GoldNecklace
	{
		[Constructable]
		public OrnamentOfThePKer()
		{
			Name = "Ornament of the PKer";
		}

		public OrnamentOfThePKer( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class vaporizer : Longsword
	{
		[Constructable]
		public vaporizer()
		{
			Name = "Vaporizer";
		}

		public vaporizer( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class BigBowOfYew : Bow
	{
		[Constructable]
		public BigBowOfYew()
		{
			Name = "Big Bow of Yew";
		}

		public BigBowOfYew( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class braceoftravel : GoldBracelet
	{
		[Constructable]
		public braceoftravel()
		{
			Name = "Brace of Travel";
		}

		public braceoftravel( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class gmhat : WizardsHat
	{
		[Constructable]
		public gmhat()
		{
			Name = "GM hat";
		}

		public gmhat( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class BlackHoleBossVersion : TheBlackhole
	{
		[Constructable]
		public BlackHoleBossVersion()
		{
			Name = "The Blackhole";
		}

		public BlackHoleBossVersion( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}

	public class redlightsaber : Longsword
	{
		[Constructable]
		public redlightsaber()
		{
			Name = "a red lightsaber";
			// The lightsaber adds a hue on top of the rename and otherwise behaves as its
			// Longsword base.
			Hue = 1157;
		}

		public redlightsaber( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}
}
