// Stand-in for the host game server: the kinds of creature the scripts derive from or name
// (mounts, vendors with the shard's bulk-order quests and the stock crafting vendors, escorts, champions,
// the player vendor).
using System;
using System.Collections.Generic;
using Server.Items;
using Server.Mobiles;
using Bods = Server.Engines.Quests.Bods;

namespace Server.Mobiles
{
	/// <summary>
	/// Only the rider is asked for here; RunUO's IMount also makes each mount take OnRiderDamaged.
	/// </summary>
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
		private Mobile m_Rider;
		private DateTime m_NextMountAbility;

		/// <summary>The rider: riding takes the mount out of the world as the rider's Mount; dismounting puts it at the rider's feet.</summary>
		public Mobile Rider
		{
			get { return m_Rider; }
			set
			{
				Mobile old = m_Rider;
				if ( old == value )
					return;
				m_Rider = value;
				if ( old != null )
				{
					if ( old.Mount == this )
						old.Mount = null;
					MoveToWorld( old.Location, old.Map );
				}
				if ( value != null )
				{
					value.Mount = this;
					MoveToWorld( Point3D.Zero, Map.Internal );
				}
			}
		}

		/// <summary>The rider was hurt: the mount's ability goes off when its delay has passed.</summary>
		public void OnRiderDamaged( int amount, Mobile from )
		{
			if ( DateTime.UtcNow >= m_NextMountAbility && DoMountAbility( amount, from ) )
				m_NextMountAbility = DateTime.UtcNow + MountAbilityDelay;
		}

		public BaseMount( string name, int bodyID, int itemID, AIType aiType, FightMode fightMode, int rangePerception, int rangeFight, double activeSpeed, double passiveSpeed )
			: base( aiType, fightMode, rangePerception, rangeFight, activeSpeed, passiveSpeed )
		{
			Name = name;
			Body = bodyID;
			// Only the item id is kept here; RunUO's mount also makes a mount item of that id,
			// which the rider wears on the mount layer while riding.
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
			m_Rider = reader.ReadMobile();
			if ( m_Rider != null )
				m_Rider.Mount = this;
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

		/// <summary>
		/// Empty here, so a vendor of this stub has nothing to buy or sell; in RunUO this is
		/// abstract and each vendor fills its list of shop infos.
		/// </summary>
		public virtual void InitSBInfo() { }

		/// <summary>The shard's bulk-order quest reward of this vendor's trade; a vendor of no trade gives none.</summary>
		public virtual Item GenerateBodQuestReward( Server.Engines.Quests.Bods.BodQuestType type ) { return null; }
		/// <summary>The shard's bulk-order quest this vendor's trade asks for; a vendor of no trade offers none.</summary>
		public virtual Bods.BodQuestType CreateBodQuestType() { return null; }
		public virtual bool SupportsBulkOrders { get { return false; } }
		/// <summary>
		/// Both are empty here, so a vendor's look comes only from what a subclass sets; RunUO's
		/// base picks the sex, name and skin hue and dresses the vendor.
		/// </summary>
		public virtual void InitBody() { }
		public virtual void InitOutfit() { }

		public override void GetContextMenuEntries( Mobile from, List<Server.ContextMenus.ContextMenuEntry> list )
		{
			base.GetContextMenuEntries( from, list );

			PlayerMobile pm = from as PlayerMobile;

			if ( pm != null && SupportsBulkOrders )
				list.Add( new Server.Engines.Quests.QuestCallbackEntry( 6152, delegate { OnBulkOrderRequest( pm ); } ) );
		}

		/// <summary>The shard's bulk orders are quests: offered when the player's wait is over and he is on no quest.</summary>
		public virtual void OnBulkOrderRequest( PlayerMobile pm )
		{
			Bods.BodQuest bq = pm.Quest as Bods.BodQuest;

			if ( bq != null && bq.Vendor == this )
				bq.AddConversation( new Bods.NotDoneConversation() );
			else if ( pm.Quest != null )
				new Bods.BodQuest( pm, this, CreateBodQuestType() ).AddConversation( new Bods.DontOfferConversation() );
			else if ( pm.NextBulkOrder > TimeSpan.Zero )
				SayTo( pm, "An offer may be available in about {0} minutes.", (int)Math.Ceiling( pm.NextBulkOrder.TotalMinutes ) );
			else if ( Server.Engines.Quests.QuestSystem.CanOfferQuest( pm, typeof( Bods.BodQuest ) ) )
				new Bods.BodQuest( pm, this, CreateBodQuestType() ).SendOffer();
		}

		/// <summary>Resources for the player's bulk-order quest (what is left of a stack bounces back), or its blue bag once the crafting is done.</summary>
		public override bool OnDragDrop( Mobile from, Item dropped )
		{
			PlayerMobile pm = from as PlayerMobile;
			Bods.BodQuest bq = pm == null ? null : pm.Quest as Bods.BodQuest;

			if ( bq == null )
				return base.OnDragDrop( from, dropped );

			if ( dropped is Bods.BodQuestBag )
			{
				Server.Engines.Quests.QuestObjective crafted = bq.FindObjective( typeof( Bods.CraftItemObjective ) );

				if ( crafted == null || !crafted.Completed || !( bq.Vendor == this || bq.Vendor == null || bq.Vendor.Deleted ) )
				{
					SayTo( from, "That bag is not ready for me." );
					return false;
				}

				bq.Vendor = this;
				dropped.Delete();
				bq.AddConversation( new Bods.EndConversation() );
				return true;
			}

			Server.Engines.Quests.QuestObjective collect = bq.FindObjective( typeof( Bods.CollectResourcesObjective ) );

			if ( collect == null || collect.Completed || !bq.ValidateDroppedItem( dropped, this ) )
			{
				SayTo( from, "I have no use for that." );
				return false;
			}

			if ( bq.Gave >= bq.ResourceAmount )
				collect.Complete();
			else
				SayTo( from, "You have brought {0} of {1} {2}.", bq.Gave, bq.ResourceAmount, bq.ResourceName );

			return dropped.Deleted;
		}

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Blacksmith : BaseVendor
	{
		[Constructable]
		public Blacksmith() : base( "the blacksmith" ) { Name = NameList.RandomName( "male" ); Body = 400; }
		public Blacksmith( Serial serial ) : base( serial ) { }

		public override bool SupportsBulkOrders { get { return true; } }
		public override Bods.BodQuestType CreateBodQuestType() { return Bods.BodQuestType.RandomBlacksmithQuest(); }
		public override Item GenerateBodQuestReward( Bods.BodQuestType type ) { return Bods.BodQuestType.RandomBlacksmithReward( type ); }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Tailor : BaseVendor
	{
		[Constructable]
		public Tailor() : base( "the tailor" ) { Name = NameList.RandomName( "male" ); Body = 400; }
		public Tailor( Serial serial ) : base( serial ) { }

		public override bool SupportsBulkOrders { get { return true; } }
		public override Bods.BodQuestType CreateBodQuestType() { return Bods.BodQuestType.RandomTailorQuest(); }
		public override Item GenerateBodQuestReward( Bods.BodQuestType type ) { return Bods.BodQuestType.RandomTailorReward( type ); }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Carpenter : BaseVendor
	{
		[Constructable]
		public Carpenter() : base( "the carpenter" ) { Name = NameList.RandomName( "male" ); Body = 400; }
		public Carpenter( Serial serial ) : base( serial ) { }

		public override bool SupportsBulkOrders { get { return true; } }
		public override Bods.BodQuestType CreateBodQuestType() { return Bods.BodQuestType.RandomCarpenterQuest(); }
		public override Item GenerateBodQuestReward( Bods.BodQuestType type ) { return Bods.BodQuestType.RandomCarpenterReward( type ); }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Bowyer : BaseVendor
	{
		[Constructable]
		public Bowyer() : base( "the bowyer" ) { Name = NameList.RandomName( "male" ); Body = 400; }
		public Bowyer( Serial serial ) : base( serial ) { }

		public override bool SupportsBulkOrders { get { return true; } }
		public override Bods.BodQuestType CreateBodQuestType() { return Bods.BodQuestType.RandomCarpenterQuest(); }
		public override Item GenerateBodQuestReward( Bods.BodQuestType type ) { return Bods.BodQuestType.RandomFletcherReward( type ); }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Tinker : BaseVendor
	{
		[Constructable]
		public Tinker() : base( "the tinker" ) { Name = NameList.RandomName( "male" ); Body = 400; }
		public Tinker( Serial serial ) : base( serial ) { }

		public override bool SupportsBulkOrders { get { return true; } }
		public override Bods.BodQuestType CreateBodQuestType() { return Bods.BodQuestType.RandomBlacksmithQuest(); }
		public override Item GenerateBodQuestReward( Bods.BodQuestType type ) { return Bods.BodQuestType.RandomTinkerReward( type ); }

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

		/// <summary>
		/// Only the owner is kept; RunUO's constructor also takes the house the vendor stands in
		/// and sets up its backpack and shop.
		/// </summary>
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
	/// <summary>A quester whose quest is an escort: once accepted it keeps beside its leader (checked each second) until it
	/// stands in the objective's region; then it goes back to where it was led from.</summary>
	public abstract class BaseEscort : MondainQuester
	{
		private PlayerMobile m_Leader;
		private Timer m_Timer;
		private Point3D m_From;
		private Map m_FromMap;

		public BaseEscort() { }
		public BaseEscort( Serial serial ) : base( serial ) { }

		public PlayerMobile Leader { get { return m_Leader; } }

		public void StartFollow( PlayerMobile leader )
		{
			if ( m_Leader == null )
			{
				m_From = Location;
				m_FromMap = Map;
			}
			m_Leader = leader;
			if ( m_Timer != null )
				m_Timer.Stop();
			m_Timer = Timer.DelayCall( TimeSpan.FromSeconds( 1.0 ), TimeSpan.FromSeconds( 1.0 ), Follow );
		}

		public void StopFollow()
		{
			m_Leader = null;
			if ( m_Timer != null )
				m_Timer.Stop();
		}

		public override void OnTalk( PlayerMobile pm )
		{
			if ( m_Leader != null && m_Leader != pm )
				pm.SendMessage( "{0} is already being escorted.", Name );
			else
				base.OnTalk( pm );
		}

		private void Follow()
		{
			BaseQuest quest = m_Leader == null ? null : m_Leader.MLQuests.Find( q => q.Quester == this );
			if ( quest == null )
			{
				StopFollow();
				return;
			}
			if ( Deleted || !Alive )
			{
				quest.RemoveQuest();
				m_Leader.SendMessage( "Your escort is dead: {0} has failed.", Text( quest.Title ) );
				StopFollow();
				return;
			}
			if ( Map != m_Leader.Map || !InRange( m_Leader.Location, 1 ) )
				MoveToWorld( new Point3D( m_Leader.X + 1, m_Leader.Y, m_Leader.Z ), m_Leader.Map );
			foreach ( BaseObjective obj in quest.Objectives )
				if ( obj is EscortObjective && Region != null && Region.IsPartOf( ( (EscortObjective)obj ).Region ) )
					obj.CurProgress = obj.MaxProgress;
			if ( quest.Completed )
			{
				StopFollow();
				quest.CompleteQuest();
				MoveToWorld( m_From, m_FromMap );
			}
		}

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); writer.Write( m_Leader ); writer.Write( m_From ); writer.Write( m_FromMap ); }

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			PlayerMobile leader = reader.ReadMobile() as PlayerMobile;
			m_From = reader.ReadPoint3D();
			m_FromMap = reader.ReadMap();
			if ( leader != null )
			{
				m_Leader = leader;
				StartFollow( leader );
			}
		}
	}
}
