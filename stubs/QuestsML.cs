// Stand-in for the host game server's Mondain's Legacy quest framework: BaseQuest, its objectives
// and rewards, the player's quest list, MondainQuester (double-click or Talk offers, checks and
// completes), BaseQuestItem, slay counting from creature deaths, and the escorts' named regions.
using System;
using System.Collections.Generic;
using Server.ContextMenus;
using Server.Engines.Quests;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public abstract class BaseQuest
	{
		private List<BaseObjective> m_Objectives = new List<BaseObjective>();
		private List<BaseReward> m_Rewards = new List<BaseReward>();
		private Timer m_Timer;

		public abstract object Title { get; }
		public abstract object Description { get; }
		public abstract object Refuse { get; }
		public abstract object Uncomplete { get; }
		public abstract object Complete { get; }

		public virtual bool DoneOnce { get { return false; } }
		public virtual bool ForceRemember { get { return false; } }
		public virtual TimeSpan RestartDelay { get { return TimeSpan.Zero; } }

		public PlayerMobile Owner { get; set; }
		public object Quester { get; set; }
		public DateTime Expires { get; set; }

		public List<BaseObjective> Objectives { get { return m_Objectives; } }
		public List<BaseReward> Rewards { get { return m_Rewards; } }

		public bool Completed
		{
			get
			{
				foreach ( BaseObjective obj in m_Objectives )
				{
					if ( !obj.Completed )
						return false;
				}

				return true;
			}
		}

		public BaseQuest()
		{
		}

		public void AddObjective( BaseObjective objective )
		{
			objective.Quest = this;
			m_Objectives.Add( objective );
		}

		public void AddReward( BaseReward reward )
		{
			reward.Quest = this;
			m_Rewards.Add( reward );
		}

		public virtual void GiveRewards()
		{
			foreach ( BaseReward reward in m_Rewards )
				reward.GiveReward();
		}

		/// <summary>Whether the player may be offered a quest of this type: not on it, not done for good, past its restart.</summary>
		public static bool CanOffer( PlayerMobile pm, Type type )
		{
			DateTime restart;
			if ( pm.MLQuests.Exists( q => q.GetType() == type ) )
				return false;
			return !pm.MLDoneQuests.TryGetValue( type, out restart ) || DateTime.UtcNow >= restart;
		}

		public void OnAccept()
		{
			Owner.MLQuests.Add( this );
			int seconds = 0;
			foreach ( BaseObjective obj in m_Objectives )
			{
				obj.OnAccept();
				seconds = Math.Max( seconds, obj.Seconds );
			}
			if ( seconds > 0 )
				Expires = DateTime.UtcNow.AddSeconds( seconds );
			Resume();
			Owner.SendMessage( "You have accepted the quest: {0}", MondainQuester.Text( Title ) );
			if ( Quester is BaseEscort )
				( (BaseEscort)Quester ).StartFollow( Owner );
			if ( Quester is BaseQuestItem )
				( (BaseQuestItem)Quester ).Delete();
		}

		/// <summary>Starts the time limit, if the quest has one.</summary>
		public void Resume()
		{
			if ( Expires != DateTime.MinValue )
				m_Timer = Timer.DelayCall( Expires - DateTime.UtcNow, Expire );
		}

		private void Expire()
		{
			if ( !Owner.MLQuests.Contains( this ) )
				return;
			RemoveQuest();
			foreach ( BaseObjective obj in m_Objectives )
				obj.OnFailed();
			Owner.SendMessage( "You failed to complete an objective in time: {0}", MondainQuester.Text( Title ) );
		}

		public void RemoveQuest()
		{
			Owner.MLQuests.Remove( this );
			if ( m_Timer != null )
				m_Timer.Stop();
		}

		/// <summary>All objectives are done: the items asked for are taken, the quest is remembered as its rules say, the rewards are given.</summary>
		public void CompleteQuest()
		{
			foreach ( BaseObjective obj in m_Objectives )
				obj.OnCompleted();
			RemoveQuest();
			if ( DoneOnce )
				Owner.MLDoneQuests[GetType()] = DateTime.MaxValue;
			else if ( RestartDelay > TimeSpan.Zero || ForceRemember )
				Owner.MLDoneQuests[GetType()] = DateTime.UtcNow + RestartDelay;
			MondainQuester.Tell( Owner, Complete );
			GiveRewards();
		}

		public virtual void Serialize( GenericWriter writer )
		{
			writer.Write( 0 );
			IEntity quester = Quester as IEntity;
			writer.Write( quester == null ? -1 : quester.Serial.Value );
			writer.Write( Expires );
			writer.Write( m_Objectives.Count );

			foreach ( BaseObjective obj in m_Objectives )
				obj.Serialize( writer );
		}

		public virtual void Deserialize( GenericReader reader )
		{
			reader.ReadInt();
			int quester = reader.ReadInt();
			Quester = quester == -1 ? null : World.FindEntity( new Serial( quester ) );
			Expires = reader.ReadDateTime();
			int count = reader.ReadInt();

			for ( int i = 0; i < count; ++i )
				m_Objectives[i].Deserialize( reader );
		}
	}

	public class BaseObjective
	{
		public BaseQuest Quest { get; set; }
		public int MaxProgress { get; set; }
		public int CurProgress { get; set; }
		public int Seconds { get; set; }

		public virtual bool Completed { get { return CurProgress >= MaxProgress; } }

		public virtual string Text { get { return ""; } }

		public BaseObjective() : this( 1, 0 )
		{
		}

		public BaseObjective( int maxProgress, int seconds )
		{
			MaxProgress = maxProgress;
			Seconds = seconds;
		}

		public virtual void OnAccept()
		{
		}

		public virtual void OnCompleted()
		{
		}

		public virtual void OnFailed()
		{
		}

		/// <summary>The items of exactly that type in the quest owner's backpack.</summary>
		public List<Item> Held( Type type )
		{
			List<Item> held = new List<Item>();
			Container pack = Quest.Owner == null ? null : Quest.Owner.Backpack;
			if ( pack != null )
				foreach ( Item item in pack.FindItemsByType( type ) )
					if ( item.GetType() == type )
						held.Add( item );
			return held;
		}

		public int CountHeld( Type type )
		{
			int amount = 0;
			foreach ( Item item in Held( type ) )
				amount += item.Amount;
			return amount;
		}

		public void ConsumeHeld( Type type, int amount )
		{
			foreach ( Item item in Held( type ) )
			{
				int take = Math.Min( item.Amount, amount );
				amount -= take;
				item.Consume( take );
				if ( amount <= 0 )
					break;
			}
		}

		public virtual void Serialize( GenericWriter writer )
		{
			writer.Write( 0 );
			writer.Write( CurProgress );
		}

		public virtual void Deserialize( GenericReader reader )
		{
			reader.ReadInt();
			CurProgress = reader.ReadInt();
		}
	}

	public class ObtainObjective : BaseObjective
	{
		public Type Obtain { get; private set; }
		public string Name { get; private set; }
		public int Image { get; private set; }
		public int Hue { get; private set; }

		public ObtainObjective( Type obtain, string name, int amount, int image ) : this( obtain, name, amount, image, 0, 0 )
		{
		}

		public ObtainObjective( Type obtain, string name, int amount, int image, int seconds, int hue ) : base( amount, seconds )
		{
			Obtain = obtain;
			Name = name;
			Image = image;
			Hue = hue;
		}

		public override bool Completed { get { return CountHeld( Obtain ) >= MaxProgress; } }

		public override string Text { get { return String.Format( "Obtain {0} {1}: {2} held", MaxProgress, Name, CountHeld( Obtain ) ); } }

		public override void OnCompleted()
		{
			ConsumeHeld( Obtain, MaxProgress );
		}
	}

	public class SlayObjective : BaseObjective
	{
		public Type Creature { get; private set; }
		public string Name { get; private set; }

		public SlayObjective( Type creature, string name, int amount ) : base( amount, 0 )
		{
			Creature = creature;
			Name = name;
		}

		public override string Text { get { return String.Format( "Slay {0} {1}: {2} slain", MaxProgress, Name, CurProgress ); } }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( Creature );
			writer.Write( Name );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			Creature = reader.ReadType();
			Name = reader.ReadString();
		}
	}

	public class DeliverObjective : BaseObjective
	{
		public Type Delivery { get; private set; }
		public string DeliveryName { get; private set; }
		public Type Destination { get; private set; }
		public string DestName { get; private set; }

		public DeliverObjective( Type delivery, string deliveryName, int amount, Type destination, string destName, int seconds ) : base( amount, seconds )
		{
			Delivery = delivery;
			DeliveryName = deliveryName;
			Destination = destination;
			DestName = destName;
		}

		public override string Text { get { return String.Format( "Deliver {0} {1} to {2} within {3} seconds", MaxProgress, DeliveryName, DestName, Seconds ); } }

		public override void OnAccept()
		{
			for ( int i = 0; i < MaxProgress; ++i )
				Quest.Owner.AddToBackpack( (Item)Activator.CreateInstance( Delivery ) );
		}

		/// <summary>At the destination: the delivery items held are handed over.</summary>
		public bool Deliver()
		{
			if ( Completed || CountHeld( Delivery ) < MaxProgress )
				return false;
			ConsumeHeld( Delivery, MaxProgress );
			CurProgress = MaxProgress;
			return true;
		}

		public override void OnFailed()
		{
			foreach ( Item item in Held( Delivery ) )
				item.Delete();
		}
	}

	public class EscortObjective : BaseObjective
	{
		public string Region { get; private set; }

		public EscortObjective( string region ) : base( 1, 0 )
		{
			Region = region;
		}

		public override string Text { get { return "Escort to " + Region; } }
	}

	public class BaseReward
	{
		public BaseQuest Quest { get; set; }
		public Type Type { get; private set; }
		public int Amount { get; private set; }
		public string Name { get; private set; }

		public BaseReward( string name ) : this( null, 1, name )
		{
		}

		public BaseReward( Type type, string name ) : this( type, 1, name )
		{
		}

		public BaseReward( Type type, int amount, string name )
		{
			Type = type;
			Amount = amount;
			Name = name;
		}

		public void GiveReward()
		{
			Quest.Owner.SendMessage( "Reward: {0}", Name );
			if ( Type == null )
				return;
			for ( int i = 0; i < Amount; ++i )
				Quest.Owner.AddToBackpack( (Item)Activator.CreateInstance( Type ) );
		}
	}

	/// <summary>The offer of a quest: its texts, objectives and rewards; button 1 accepts, any other refuses.</summary>
	public class MondainQuestGump : Gump
	{
		private BaseQuest m_Quest;

		public MondainQuestGump( BaseQuest quest ) : base( 50, 50 )
		{
			m_Quest = quest;
			AddPage( 0 );
			AddHtml( 20, 20, 400, 20, MondainQuester.Text( quest.Title ), false, false );
			AddHtml( 20, 40, 400, 200, MondainQuester.Text( quest.Description ), false, true );
			foreach ( BaseObjective obj in quest.Objectives )
				AddHtml( 20, 250, 400, 20, obj.Text, false, false );
			foreach ( BaseReward reward in quest.Rewards )
				AddHtml( 20, 280, 400, 20, "Reward: " + reward.Name, false, false );
			AddButton( 20, 320, 0x2EE0, 0x2EE2, 1, GumpButtonType.Reply, 0 );
			AddHtml( 55, 320, 100, 20, "Accept", false, false );
			AddButton( 200, 320, 0x2EF2, 0x2EF4, 0, GumpButtonType.Reply, 0 );
			AddHtml( 235, 320, 100, 20, "Refuse", false, false );
		}

		public override void OnResponse( NetState sender, RelayInfo info )
		{
			BaseEscort escort = m_Quest.Quester as BaseEscort;
			if ( info.ButtonID == 1 && BaseQuest.CanOffer( m_Quest.Owner, m_Quest.GetType() ) && ( escort == null || escort.Leader == null ) )
				m_Quest.OnAccept();
			else
				MondainQuester.Tell( m_Quest.Owner, m_Quest.Refuse );
		}
	}

	public abstract class MondainQuester : BaseVendor
	{
		public virtual Type[] Quests { get { return null; } }

		public override bool IsActiveVendor { get { return false; } }

		public MondainQuester() : this( null, null )
		{
		}

		public MondainQuester( string name ) : this( name, null )
		{
		}

		public MondainQuester( string name, string title ) : base( title )
		{
			Name = name;
		}

		public MondainQuester( Serial serial ) : base( serial )
		{
		}

		public static string Text( object text )
		{
			return text is int ? "#" + text : Convert.ToString( text );
		}

		public static void Tell( Mobile m, object text )
		{
			m.SendMessage( Text( text ) );
		}

		/// <summary>
		/// A player talks to a quester (or uses a quest item): deliveries to this quester are handed
		/// over first; a quest of this quester is completed or its progress told; else the first quest
		/// the player may take is offered.
		/// </summary>
		public static void Talk( PlayerMobile pm, object quester, Type[] quests )
		{
			foreach ( BaseQuest quest in pm.MLQuests.ToArray() )
			{
				foreach ( BaseObjective obj in quest.Objectives )
				{
					DeliverObjective deliver = obj as DeliverObjective;
					if ( deliver != null && deliver.Destination == quester.GetType() && deliver.Deliver() && quest.Completed )
					{
						quest.CompleteQuest();
						return;
					}
				}
			}

			if ( quests == null )
				return;

			BaseQuest mine = pm.MLQuests.Find( q => Array.IndexOf( quests, q.GetType() ) >= 0 );
			if ( mine != null )
			{
				bool elsewhere = mine.Objectives.Exists( o => o is EscortObjective || o is DeliverObjective );
				if ( mine.Completed && !elsewhere )
					mine.CompleteQuest();
				else
				{
					Tell( pm, mine.Uncomplete );
					foreach ( BaseObjective obj in mine.Objectives )
						pm.SendMessage( obj.Text );
				}
				return;
			}

			foreach ( Type type in quests )
			{
				if ( BaseQuest.CanOffer( pm, type ) )
				{
					BaseQuest quest = (BaseQuest)Activator.CreateInstance( type );
					quest.Owner = pm;
					quest.Quester = quester;
					pm.SendGump( new MondainQuestGump( quest ) );
					return;
				}
			}

			pm.SendMessage( "There is no quest here for you at this time." );
		}

		public virtual void OnTalk( PlayerMobile pm )
		{
			Talk( pm, this, Quests );
		}

		public override void OnDoubleClick( Mobile from )
		{
			if ( from is PlayerMobile )
				OnTalk( (PlayerMobile)from );
		}

		public override void GetContextMenuEntries( Mobile from, List<ContextMenuEntry> list )
		{
			base.GetContextMenuEntries( from, list );
			if ( from is PlayerMobile )
				list.Add( new TalkEntry( this, (PlayerMobile)from ) );
		}

		private class TalkEntry : ContextMenuEntry
		{
			private MondainQuester m_Quester;
			private PlayerMobile m_From;

			public TalkEntry( MondainQuester quester, PlayerMobile from ) : base( 6146, 3 )
			{
				m_Quester = quester;
				m_From = from;
			}

			public override void OnClick()
			{
				m_Quester.OnTalk( m_From );
			}
		}

		public override void InitSBInfo()
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
		}
	}

	/// <summary>An item that offers quests when double-clicked in the backpack; its Lifespan (seconds) deletes it.</summary>
	public abstract class BaseQuestItem : Item
	{
		private DateTime m_Expires;

		public abstract Type[] Quests { get; }

		public virtual int Lifespan { get { return 0; } }

		public BaseQuestItem( int itemID ) : base( itemID )
		{
			if ( Lifespan > 0 )
			{
				m_Expires = DateTime.UtcNow.AddSeconds( Lifespan );
				StartLifespan();
			}
		}

		public BaseQuestItem( Serial serial ) : base( serial )
		{
		}

		private void StartLifespan()
		{
			Timer.DelayCall( m_Expires - DateTime.UtcNow, () => { if ( !Deleted ) Delete(); } );
		}

		public override void OnDoubleClick( Mobile from )
		{
			if ( !IsChildOf( from.Backpack ) )
				from.SendLocalizedMessage( 1042001 );
			else if ( from is PlayerMobile )
				MondainQuester.Talk( (PlayerMobile)from, this, Quests );
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 0 );
			writer.Write( m_Expires );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			reader.ReadInt();
			m_Expires = reader.ReadDateTime();
			if ( m_Expires != DateTime.MinValue )
				StartLifespan();
		}
	}

	/// <summary>Slay objectives count the deaths of their exact creature type for the killer; the escorts' destinations are registered.</summary>
	public static class MondainQuests
	{
		public static void Initialize()
		{
			EventSink.CreatureDeath += OnCreatureDeath;
			new Region( "Grizelda in Wormwood", Map.Felucca, Region.DefaultPriority, new Rectangle2D( 5710, 3910, 20, 20 ) ).Register();
			new Region( "Brunella in Wormwood", Map.Felucca, Region.DefaultPriority, new Rectangle2D( 5740, 3910, 20, 20 ) ).Register();
			new Region( "Swamp of Flies", Map.Felucca, Region.DefaultPriority, new Rectangle2D( 5710, 3950, 50, 40 ) ).Register();
			new Region( "Lars in the Land of Mist", Map.Felucca, Region.DefaultPriority, new Rectangle2D( 5780, 3910, 20, 20 ) ).Register();
		}

		private static void OnCreatureDeath( CreatureDeathEventArgs e )
		{
			PlayerMobile pm = e.Killer as PlayerMobile;
			if ( pm == null )
				return;
			foreach ( BaseQuest quest in pm.MLQuests )
			{
				foreach ( BaseObjective obj in quest.Objectives )
				{
					SlayObjective slay = obj as SlayObjective;
					if ( slay != null && slay.Creature == e.Creature.GetType() && !slay.Completed )
					{
						slay.CurProgress++;
						pm.SendMessage( slay.Text );
						if ( quest.Completed )
							pm.SendMessage( "The objectives of {0} are done: return for your reward.", MondainQuester.Text( quest.Title ) );
						return;
					}
				}
			}
		}
	}
}

namespace Server.Mobiles
{
	public partial class PlayerMobile
	{
		/// <summary>The Mondain's Legacy quests the player is on, and when each remembered done quest may be taken again.</summary>
		public List<BaseQuest> MLQuests = new List<BaseQuest>();
		public Dictionary<Type, DateTime> MLDoneQuests = new Dictionary<Type, DateTime>();

		private void SerializeQuests( GenericWriter writer )
		{
			writer.Write( MLQuests.Count );
			foreach ( BaseQuest quest in MLQuests )
			{
				writer.Write( quest.GetType() );
				quest.Serialize( writer );
			}
			writer.Write( MLDoneQuests.Count );
			foreach ( KeyValuePair<Type, DateTime> done in MLDoneQuests )
			{
				writer.Write( done.Key );
				writer.Write( done.Value );
			}
		}

		private void DeserializeQuests( GenericReader reader )
		{
			for ( int i = reader.ReadInt(); i > 0; --i )
			{
				BaseQuest quest = (BaseQuest)Activator.CreateInstance( reader.ReadType() );
				quest.Owner = this;
				quest.Deserialize( reader );
				MLQuests.Add( quest );
				quest.Resume();
			}
			for ( int i = reader.ReadInt(); i > 0; --i )
				MLDoneQuests[reader.ReadType()] = reader.ReadDateTime();
		}
	}
}
