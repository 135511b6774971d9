// Stand-in for the host game server's equipment attributes and resources: the AOS attribute
// sets (values held, saved and shown by [props), skill bonuses, slayers, craft resources and
// quality kinds.
using System;

namespace Server
{
	/// <summary>
	/// Members count up from zero and serve directly as indexes into the value array of
	/// BaseAttributes. In the server each attribute is a distinct bit flag, so a cast to int here
	/// gives a slot number, not a flag.
	/// </summary>
	public enum AosAttribute
	{
		RegenHits, RegenStam, RegenMana, DefendChance, AttackChance, BonusStr, BonusDex, BonusInt,
		BonusHits, BonusStam, BonusMana, WeaponDamage, WeaponSpeed, SpellDamage, CastRecovery, CastSpeed,
		LowerManaCost, LowerRegCost, ReflectPhysical, EnhancePotions, Luck, SpellChanneling, NightSight,
		IncreasedKarmaLoss, LowerAmmoCost
	}

	public enum AosWeaponAttribute
	{
		LowerStatReq, SelfRepair, HitLeechHits, HitLeechStam, HitLeechMana, HitLowerAttack, HitLowerDefend,
		HitMagicArrow, HitHarm, HitFireball, HitLightning, HitDispel, HitColdArea, HitFireArea, HitPoisonArea,
		HitEnergyArea, HitPhysicalArea, ResistPhysicalBonus, ResistFireBonus, ResistColdBonus, ResistPoisonBonus,
		ResistEnergyBonus, UseBestSkill, MageWeapon, DurabilityBonus, Velocity, Balanced
	}

	public enum AosArmorAttribute { LowerStatReq, SelfRepair, MageArmor, DurabilityBonus }

	public enum AosElementAttribute { Physical, Fire, Cold, Poison, Energy, Chaos, Direct }

	/// <summary>
	/// Keeps one int slot for every member of the enum passed in, in Enum.GetNames order. The
	/// server's class instead keeps only the attributes that are set, behind a bit mask, and ties
	/// the set to its owning item.
	/// </summary>
	public abstract class BaseAttributes
	{
		private int[] m_Values;
		private string[] m_Names;

		protected BaseAttributes( Type names ) { m_Names = Enum.GetNames( names ); m_Values = new int[m_Names.Length]; }

		public override string ToString()
		{
			System.Collections.Generic.List<string> set = new System.Collections.Generic.List<string>();
			for ( int i = 0; i < m_Values.Length; ++i )
				if ( m_Values[i] != 0 )
					set.Add( m_Names[i] + " " + m_Values[i] );
			return set.Count == 0 ? "(none)" : string.Join( ", ", set );
		}

		public bool IsEmpty { get { foreach ( int v in m_Values ) { if ( v != 0 ) return false; } return true; } }

		protected int GetValue( int index ) { return m_Values[index]; }
		protected void SetValue( int index, int value ) { m_Values[index] = value; }

		/// <summary>
		/// Writes the slot count and then every value, zeros included. That is not the server's
		/// layout of a flag mask followed by only the set values, so a world saved by one cannot be
		/// loaded by the other.
		/// </summary>
		public void Serialize( GenericWriter writer )
		{
			writer.Write( m_Values.Length );
			foreach ( int v in m_Values )
				writer.Write( v );
		}

		public void Deserialize( GenericReader reader )
		{
			// A saved count larger than the enum reads and discards the extra values. A smaller
			// count leaves the remaining slots as they were.
			int count = reader.ReadInt();
			for ( int i = 0; i < count; ++i )
			{
				int v = reader.ReadInt();
				if ( i < m_Values.Length )
					m_Values[i] = v;
			}
		}
	}

	public class AosAttributes : BaseAttributes
	{
		public AosAttributes() : base( typeof( AosAttribute ) ) { }

		public int this[AosAttribute attribute] { get { return GetValue( (int)attribute ); } set { SetValue( (int)attribute, value ); } }

		public int RegenHits { get { return this[AosAttribute.RegenHits]; } set { this[AosAttribute.RegenHits] = value; } }
		public int RegenStam { get { return this[AosAttribute.RegenStam]; } set { this[AosAttribute.RegenStam] = value; } }
		public int RegenMana { get { return this[AosAttribute.RegenMana]; } set { this[AosAttribute.RegenMana] = value; } }
		public int DefendChance { get { return this[AosAttribute.DefendChance]; } set { this[AosAttribute.DefendChance] = value; } }
		public int AttackChance { get { return this[AosAttribute.AttackChance]; } set { this[AosAttribute.AttackChance] = value; } }
		public int BonusStr { get { return this[AosAttribute.BonusStr]; } set { this[AosAttribute.BonusStr] = value; } }
		public int BonusDex { get { return this[AosAttribute.BonusDex]; } set { this[AosAttribute.BonusDex] = value; } }
		public int BonusInt { get { return this[AosAttribute.BonusInt]; } set { this[AosAttribute.BonusInt] = value; } }
		public int BonusHits { get { return this[AosAttribute.BonusHits]; } set { this[AosAttribute.BonusHits] = value; } }
		public int BonusStam { get { return this[AosAttribute.BonusStam]; } set { this[AosAttribute.BonusStam] = value; } }
		public int BonusMana { get { return this[AosAttribute.BonusMana]; } set { this[AosAttribute.BonusMana] = value; } }
		public int WeaponDamage { get { return this[AosAttribute.WeaponDamage]; } set { this[AosAttribute.WeaponDamage] = value; } }
		public int WeaponSpeed { get { return this[AosAttribute.WeaponSpeed]; } set { this[AosAttribute.WeaponSpeed] = value; } }
		public int SpellDamage { get { return this[AosAttribute.SpellDamage]; } set { this[AosAttribute.SpellDamage] = value; } }
		public int CastRecovery { get { return this[AosAttribute.CastRecovery]; } set { this[AosAttribute.CastRecovery] = value; } }
		public int CastSpeed { get { return this[AosAttribute.CastSpeed]; } set { this[AosAttribute.CastSpeed] = value; } }
		public int LowerManaCost { get { return this[AosAttribute.LowerManaCost]; } set { this[AosAttribute.LowerManaCost] = value; } }
		public int LowerRegCost { get { return this[AosAttribute.LowerRegCost]; } set { this[AosAttribute.LowerRegCost] = value; } }
		public int ReflectPhysical { get { return this[AosAttribute.ReflectPhysical]; } set { this[AosAttribute.ReflectPhysical] = value; } }
		public int EnhancePotions { get { return this[AosAttribute.EnhancePotions]; } set { this[AosAttribute.EnhancePotions] = value; } }
		public int Luck { get { return this[AosAttribute.Luck]; } set { this[AosAttribute.Luck] = value; } }
		public int SpellChanneling { get { return this[AosAttribute.SpellChanneling]; } set { this[AosAttribute.SpellChanneling] = value; } }
		public int NightSight { get { return this[AosAttribute.NightSight]; } set { this[AosAttribute.NightSight] = value; } }
		public int IncreasedKarmaLoss { get { return this[AosAttribute.IncreasedKarmaLoss]; } set { this[AosAttribute.IncreasedKarmaLoss] = value; } }
		public int LowerAmmoCost { get { return this[AosAttribute.LowerAmmoCost]; } set { this[AosAttribute.LowerAmmoCost] = value; } }
	}

	public class AosWeaponAttributes : BaseAttributes
	{
		public AosWeaponAttributes() : base( typeof( AosWeaponAttribute ) ) { }

		public int this[AosWeaponAttribute attribute] { get { return GetValue( (int)attribute ); } set { SetValue( (int)attribute, value ); } }

		public int LowerStatReq { get { return this[AosWeaponAttribute.LowerStatReq]; } set { this[AosWeaponAttribute.LowerStatReq] = value; } }
		public int SelfRepair { get { return this[AosWeaponAttribute.SelfRepair]; } set { this[AosWeaponAttribute.SelfRepair] = value; } }
		public int HitLeechHits { get { return this[AosWeaponAttribute.HitLeechHits]; } set { this[AosWeaponAttribute.HitLeechHits] = value; } }
		public int HitLeechStam { get { return this[AosWeaponAttribute.HitLeechStam]; } set { this[AosWeaponAttribute.HitLeechStam] = value; } }
		public int HitLeechMana { get { return this[AosWeaponAttribute.HitLeechMana]; } set { this[AosWeaponAttribute.HitLeechMana] = value; } }
		public int HitLowerAttack { get { return this[AosWeaponAttribute.HitLowerAttack]; } set { this[AosWeaponAttribute.HitLowerAttack] = value; } }
		public int HitLowerDefend { get { return this[AosWeaponAttribute.HitLowerDefend]; } set { this[AosWeaponAttribute.HitLowerDefend] = value; } }
		public int HitMagicArrow { get { return this[AosWeaponAttribute.HitMagicArrow]; } set { this[AosWeaponAttribute.HitMagicArrow] = value; } }
		public int HitHarm { get { return this[AosWeaponAttribute.HitHarm]; } set { this[AosWeaponAttribute.HitHarm] = value; } }
		public int HitFireball { get { return this[AosWeaponAttribute.HitFireball]; } set { this[AosWeaponAttribute.HitFireball] = value; } }
		public int HitLightning { get { return this[AosWeaponAttribute.HitLightning]; } set { this[AosWeaponAttribute.HitLightning] = value; } }
		public int HitDispel { get { return this[AosWeaponAttribute.HitDispel]; } set { this[AosWeaponAttribute.HitDispel] = value; } }
		public int HitColdArea { get { return this[AosWeaponAttribute.HitColdArea]; } set { this[AosWeaponAttribute.HitColdArea] = value; } }
		public int HitFireArea { get { return this[AosWeaponAttribute.HitFireArea]; } set { this[AosWeaponAttribute.HitFireArea] = value; } }
		public int HitPoisonArea { get { return this[AosWeaponAttribute.HitPoisonArea]; } set { this[AosWeaponAttribute.HitPoisonArea] = value; } }
		public int HitEnergyArea { get { return this[AosWeaponAttribute.HitEnergyArea]; } set { this[AosWeaponAttribute.HitEnergyArea] = value; } }
		public int HitPhysicalArea { get { return this[AosWeaponAttribute.HitPhysicalArea]; } set { this[AosWeaponAttribute.HitPhysicalArea] = value; } }
		public int ResistPhysicalBonus { get { return this[AosWeaponAttribute.ResistPhysicalBonus]; } set { this[AosWeaponAttribute.ResistPhysicalBonus] = value; } }
		public int ResistFireBonus { get { return this[AosWeaponAttribute.ResistFireBonus]; } set { this[AosWeaponAttribute.ResistFireBonus] = value; } }
		public int ResistColdBonus { get { return this[AosWeaponAttribute.ResistColdBonus]; } set { this[AosWeaponAttribute.ResistColdBonus] = value; } }
		public int ResistPoisonBonus { get { return this[AosWeaponAttribute.ResistPoisonBonus]; } set { this[AosWeaponAttribute.ResistPoisonBonus] = value; } }
		public int ResistEnergyBonus { get { return this[AosWeaponAttribute.ResistEnergyBonus]; } set { this[AosWeaponAttribute.ResistEnergyBonus] = value; } }
		public int UseBestSkill { get { return this[AosWeaponAttribute.UseBestSkill]; } set { this[AosWeaponAttribute.UseBestSkill] = value; } }
		public int MageWeapon { get { return this[AosWeaponAttribute.MageWeapon]; } set { this[AosWeaponAttribute.MageWeapon] = value; } }
		public int DurabilityBonus { get { return this[AosWeaponAttribute.DurabilityBonus]; } set { this[AosWeaponAttribute.DurabilityBonus] = value; } }
		public int Velocity { get { return this[AosWeaponAttribute.Velocity]; } set { this[AosWeaponAttribute.Velocity] = value; } }
		public int Balanced { get { return this[AosWeaponAttribute.Balanced]; } set { this[AosWeaponAttribute.Balanced] = value; } }
	}

	public class AosArmorAttributes : BaseAttributes
	{
		public AosArmorAttributes() : base( typeof( AosArmorAttribute ) ) { }

		public int this[AosArmorAttribute attribute] { get { return GetValue( (int)attribute ); } set { SetValue( (int)attribute, value ); } }

		public int LowerStatReq { get { return this[AosArmorAttribute.LowerStatReq]; } set { this[AosArmorAttribute.LowerStatReq] = value; } }
		public int SelfRepair { get { return this[AosArmorAttribute.SelfRepair]; } set { this[AosArmorAttribute.SelfRepair] = value; } }
		public int MageArmor { get { return this[AosArmorAttribute.MageArmor]; } set { this[AosArmorAttribute.MageArmor] = value; } }
		public int DurabilityBonus { get { return this[AosArmorAttribute.DurabilityBonus]; } set { this[AosArmorAttribute.DurabilityBonus] = value; } }
	}

	public class AosElementAttributes : BaseAttributes
	{
		public AosElementAttributes() : base( typeof( AosElementAttribute ) ) { }

		public int this[AosElementAttribute attribute] { get { return GetValue( (int)attribute ); } set { SetValue( (int)attribute, value ); } }

		public int Physical { get { return this[AosElementAttribute.Physical]; } set { this[AosElementAttribute.Physical] = value; } }
		public int Fire { get { return this[AosElementAttribute.Fire]; } set { this[AosElementAttribute.Fire] = value; } }
		public int Cold { get { return this[AosElementAttribute.Cold]; } set { this[AosElementAttribute.Cold] = value; } }
		public int Poison { get { return this[AosElementAttribute.Poison]; } set { this[AosElementAttribute.Poison] = value; } }
		public int Energy { get { return this[AosElementAttribute.Energy]; } set { this[AosElementAttribute.Energy] = value; } }
		public int Chaos { get { return this[AosElementAttribute.Chaos]; } set { this[AosElementAttribute.Chaos] = value; } }
		public int Direct { get { return this[AosElementAttribute.Direct]; } set { this[AosElementAttribute.Direct] = value; } }
	}

	/// <summary>Five slots, each a skill and the bonus it gives.</summary>
	public class AosSkillBonuses
	{
		/// <summary>
		/// The server's skill bonus class belongs to an item and applies its bonuses to the
		/// wearer's skills. This stub only stores the five skill and value pairs and applies
		/// nothing.
		/// </summary>
		private SkillName[] m_Skills = new SkillName[5];
		private double[] m_Values = new double[5];

		public void SetValues( int index, SkillName skill, double bonus )
		{
			m_Skills[index] = skill;
			m_Values[index] = bonus;
		}

		public bool GetValues( int index, out SkillName skill, out double bonus )
		{
			skill = m_Skills[index];
			bonus = m_Values[index];
			return bonus != 0.0;
		}

		public double GetBonus( int index ) { return m_Values[index]; }

		public override string ToString()
		{
			System.Collections.Generic.List<string> set = new System.Collections.Generic.List<string>();
			for ( int i = 0; i < 5; ++i )
				if ( m_Values[i] != 0.0 )
					set.Add( m_Skills[i] + " +" + m_Values[i] );
			return set.Count == 0 ? "(none)" : string.Join( ", ", set );
		}
		public SkillName GetSkill( int index ) { return m_Skills[index]; }

		public void Serialize( GenericWriter writer )
		{
			for ( int i = 0; i < 5; ++i )
			{
				writer.Write( (int)m_Skills[i] );
				writer.Write( m_Values[i] );
			}
		}

		public void Deserialize( GenericReader reader )
		{
			for ( int i = 0; i < 5; ++i )
			{
				m_Skills[i] = (SkillName)reader.ReadInt();
				m_Values[i] = reader.ReadDouble();
			}
		}
	}
}

namespace Server.Items
{
	public enum SlayerName
	{
		None, Silver, OrcSlaying, TrollSlaughter, OgreTrashing, Repond, DragonSlaying, Terathan, SnakesBane,
		LizardmanSlaughter, ReptilianDeath, GargoylesFoe, Exorcism, Ophidian, SpidersDeath, ScorpionsBane,
		ArachnidDoom, FlameDousing, WaterDissipation, Vacuum, ElementalHealth, EarthShatter, BloodDrinking,
		SummerWind, ElementalBan, Fey, Bear, Vermin, Wolf, Mage, Ice, Flame, Bovine, Bird, Beetle
	}

	public enum CraftResource
	{
		None = 0,
		Iron = 1, DullCopper, ShadowIron, Copper, Bronze, Gold, Agapite, Verite, Valorite,
		RegularLeather = 101, SpinedLeather, HornedLeather, BarbedLeather,
		RedScales = 201, YellowScales, BlackScales, GreenScales, WhiteScales, BlueScales,
		RegularWood = 301, Oakwood, Ashwood, Yewwood, Heartwood, Bloodwood, Frostwood
	}

	public enum WeaponQuality { Low, Regular, Exceptional }
	public enum ArmorQuality { Low, Regular, Exceptional }
	public enum ClothingQuality { Low, Regular, Exceptional }

	public static class CraftResources
	{
		/// <summary>The resource a resource item (ingot, ore, granite, leather, hides, scales, board, log) stands for, by its type's name.</summary>
		public static CraftResource GetFromType( Type type )
		{
			// Resolves the resource by parsing the type's name, while the server looks the type up
			// in its tables of resource types. ShadowIronIngot loses Ingot and parses as
			// ShadowIron, and SpinedHides becomes SpinedLeather. A bare Hides or Leather gives
			// RegularLeather, and OakBoard becomes Oakwood. A bare Board or Log gives RegularWood,
			// and a name outside its group's range gives None.
			if ( type == null )
				return CraftResource.None;

			string name = type.Name;

			foreach ( string suffix in new string[] { "Ingot", "Ore", "Granite" } )
			{
				if ( name.EndsWith( suffix ) && name.Length > suffix.Length )
					return Parse( name.Substring( 0, name.Length - suffix.Length ), CraftResource.Iron, CraftResource.Valorite );
			}

			foreach ( string suffix in new string[] { "Leather", "Hides" } )
			{
				if ( name.EndsWith( suffix ) )
				{
					string kind = name.Substring( 0, name.Length - suffix.Length );
					return kind.Length == 0 ? CraftResource.RegularLeather : Parse( kind + "Leather", CraftResource.SpinedLeather, CraftResource.BarbedLeather );
				}
			}

			if ( name.EndsWith( "Scales" ) )
				return Parse( name, CraftResource.RedScales, CraftResource.BlueScales );

			foreach ( string suffix in new string[] { "Board", "Log" } )
			{
				if ( name.EndsWith( suffix ) )
				{
					string kind = name.Substring( 0, name.Length - suffix.Length );
					if ( kind.Length == 0 )
						return CraftResource.RegularWood;
					if ( !kind.EndsWith( "wood" ) )
						kind += "wood";
					return Parse( kind, CraftResource.Oakwood, CraftResource.Frostwood );
				}
			}

			return CraftResource.None;
		}

		private static CraftResource Parse( string name, CraftResource min, CraftResource max )
		{
			CraftResource res;
			if ( Enum.TryParse( name, true, out res ) && res >= min && res <= max )
				return res;
			return CraftResource.None;
		}

		/// <summary>
		/// Only the listed metals, leathers and woods get a hue, and every other resource gives 0
		/// here, scales included. The server reads each resource's hue from its resource info,
		/// where the scale kinds carry their own colors.
		/// </summary>
		public static int GetHue( CraftResource resource )
		{
			switch ( resource )
			{
				case CraftResource.DullCopper: return 0x973;
				case CraftResource.ShadowIron: return 0x966;
				case CraftResource.Copper: return 0x96D;
				case CraftResource.Bronze: return 0x972;
				case CraftResource.Gold: return 0x8A5;
				case CraftResource.Agapite: return 0x979;
				case CraftResource.Verite: return 0x89F;
				case CraftResource.Valorite: return 0x8AB;
				case CraftResource.SpinedLeather: return 0x283;
				case CraftResource.HornedLeather: return 0x227;
				case CraftResource.BarbedLeather: return 0x1C1;
				case CraftResource.Oakwood: return 0x7DA;
				case CraftResource.Ashwood: return 0x4A7;
				case CraftResource.Yewwood: return 0x4A8;
				case CraftResource.Heartwood: return 0x4A9;
				case CraftResource.Bloodwood: return 0x4AA;
				case CraftResource.Frostwood: return 0x47F;
				default: return 0;
			}
		}
	}
}
