// Stand-in for the host game server: the kinds of creature the scripts derive from or name
// (mounts, vendors, escorts, champions, the player vendor).
using System;
using System.Collections.Generic;
using Server.Items;

namespace Server.Mobiles
{
	public interface IMount
	{
		Mobile Rider { get; set; }
	}

	public enum BlockMountType { None = -1, Dazed, BolaRecovery, DismountRecovery }

	public class BaseMount : BaseCreature, IMount
	{
		private static Dictionary<Mobile, DateTime> m_Blocked = new Dictionary<Mobile, DateTime>();
		private static Dictionary<Mobile, BlockMountType> m_BlockTypes = new Dictionary<Mobile, BlockMountType>();

		public int MountItemID { get; set; }
		public Mobile Rider { get; set; }

		public BaseMount( string name, int bodyID, int itemID, AIType aiType, FightMode fightMode, int rangePerception, int rangeFight, double activeSpeed, double passiveSpeed )
			: base( aiType, fightMode, rangePerception, rangeFight, activeSpeed, passiveSpeed )
		{
			Name = name;
			Body = bodyID;
			MountItemID = itemID;
		}

		public BaseMount( Serial serial ) : base( serial ) { }

		public virtual TimeSpan MountAbilityDelay { get { return TimeSpan.Zero; } }
		public virtual bool DoMountAbility( int damage, Mobile attacker ) { return false; }

		/// <summary>Keeps the mobile from mounting until the delay has passed.</summary>
		public static void SetMountPrevention( Mobile mob, BlockMountType type, TimeSpan duration )
		{
			m_Blocked[mob] = DateTime.UtcNow + duration;
			m_BlockTypes[mob] = type;
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 );
			writer.Write( MountItemID );
			writer.Write( Rider );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			MountItemID = reader.ReadInt();
			Rider = reader.ReadMobile();
		}
	}

	public enum VendorShoeType { None, Shoes, Boots, Sandals, ThighBoots }

	public class BaseVendor : BaseCreature
	{
		public BaseVendor( string title ) : base( AIType.AI_Vendor, FightMode.None, 2, 1, 0.5, 2.0 )
		{
			Title = title;
			InitSBInfo();
			InitBody();
			InitOutfit();
		}

		public BaseVendor( Serial serial ) : base( serial ) { }

		public virtual bool IsActiveVendor { get { return true; } }
		public virtual VendorShoeType ShoeType { get { return VendorShoeType.Shoes; } }

		public virtual void InitSBInfo() { }

		/// <summary>The shard's bulk-order quest reward of this vendor's trade; a vendor of no trade gives none.</summary>
		public virtual Item GenerateBodQuestReward( Server.Engines.Quests.Bods.BodQuestType type ) { return null; }
		public virtual void InitBody() { }
		public virtual void InitOutfit() { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public abstract class BaseChampion : BaseCreature
	{
		public BaseChampion( AIType aiType ) : this( aiType, FightMode.Closest ) { }
		public BaseChampion( AIType aiType, FightMode mode ) : base( aiType, mode, 18, 1, 0.1, 0.2 ) { }
		public BaseChampion( Serial serial ) : base( serial ) { }

		public abstract Server.Engines.CannedEvil.ChampionSkullType SkullType { get; }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	/// <summary>A player's vendor; its selling comes with the vendor work.</summary>
	public class PlayerVendor : Mobile
	{
		public Mobile Owner { get; set; }

		public PlayerVendor( Mobile owner )
		{
			Owner = owner;
		}

		public PlayerVendor( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( Owner ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Owner = reader.ReadMobile(); }
	}
}

namespace Server.Engines.Quests
{
	public abstract class BaseEscort : MondainQuester
	{
		public BaseEscort() { }
		public BaseEscort( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
