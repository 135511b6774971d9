// Stand-in for the host game server's classic quest framework (QuestSystem, QuestObjective,
// QuestConversation, BaseQuester, BaseQuestGump, QuestCallback, the conversation and quest-log gumps)
// and its hand-on of a creature's death to the damagers' quests.
// The offer/cancel gumps and QuestCallbackEntry are the shard's own (src/Engines/Quests/QuestCGumps.cs).
using System;
using System.Collections.Generic;
using Server.ContextMenus;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public delegate void QuestCallback();

	public abstract class QuestSystem
	{
		private PlayerMobile m_From;
		private List<QuestObjective> m_Objectives = new List<QuestObjective>();
		private List<QuestConversation> m_Conversations = new List<QuestConversation>();

		public abstract object Name { get; }
		public abstract object OfferMessage { get; }
		public abstract int Picture { get; }
		public abstract bool IsTutorial { get; }
		public abstract TimeSpan RestartDelay { get; }
		public abstract Type[] TypeReferenceTable { get; }

		public virtual RequiredItem[] RequiredItems { get { return null; } }
		public virtual string RequiredItemsMessage { get { return "You do not have the items this quest requires."; } }

		public PlayerMobile From { get { return m_From; } set { m_From = value; } }
		public List<QuestObjective> Objectives { get { return m_Objectives; } }
		public List<QuestConversation> Conversations { get { return m_Conversations; } }

		public QuestSystem( PlayerMobile from ) { m_From = from; }
		public QuestSystem() { }

		public static void Initialize()
		{
			EventSink.CreatureDeath += OnCreatureDeath;
		}

		/// <summary>The host's hand-on of a creature's death to the quest of each player who damaged it.</summary>
		private static void OnCreatureDeath( CreatureDeathEventArgs e )
		{
			BaseCreature creature = e.Creature as BaseCreature;

			if ( creature == null || e.Corpse == null )
				return;

			List<PlayerMobile> players = new List<PlayerMobile>();

			foreach ( DamageEntry de in creature.DamageEntries )
			{
				PlayerMobile pm = de.Damager as PlayerMobile;
				if ( pm != null && !de.HasExpired && !players.Contains( pm ) )
					players.Add( pm );
			}

			if ( e.Killer is PlayerMobile && !players.Contains( (PlayerMobile)e.Killer ) )
				players.Add( (PlayerMobile)e.Killer );

			foreach ( PlayerMobile pm in players )
			{
				if ( pm.Quest != null )
					pm.Quest.OnKill( creature, e.Corpse );
			}
		}

		/// <summary>False while the player's record holds this quest within its restart delay.</summary>
		public static bool CanOfferQuest( Mobile check, Type type )
		{
			PlayerMobile pm = check as PlayerMobile;

			if ( pm == null )
				return false;

			DateTime restart;
			return !pm.DoneQuests.TryGetValue( type, out restart ) || DateTime.UtcNow >= restart;
		}

		public bool HasRequiredItems( PlayerMobile from, bool accepting )
		{
			RequiredItem[] items = RequiredItems;

			if ( items == null || items.Length == 0 )
				return true;

			Container pack = from == null ? null : from.Backpack;

			if ( pack == null )
				return false;

			foreach ( RequiredItem item in items )
			{
				if ( pack.GetAmount( item.Type ) < item.Amount )
					return false;
			}

			return true;
		}

		public QuestObjective FindObjective( Type type )
		{
			foreach ( QuestObjective obj in m_Objectives )
			{
				if ( obj.GetType() == type )
					return obj;
			}

			return null;
		}

		public virtual void OnKill( BaseCreature creature, Container corpse )
		{
			foreach ( QuestObjective obj in m_Objectives.ToArray() )
				obj.OnKill( creature, corpse );
		}

		public virtual void AddObjective( QuestObjective obj )
		{
			obj.System = this;
			m_Objectives.Add( obj );
			ShowQuestLog();
		}

		/// <summary>Shows the conversation's text; answering the gump reads it.</summary>
		public virtual void AddConversation( QuestConversation conv )
		{
			conv.System = this;

			if ( conv.Logged )
				m_Conversations.Add( conv );

			ShowConversation( conv );
		}

		private void ShowConversation( QuestConversation conv )
		{
			if ( m_From == null )
				return;

			m_From.CloseGump( typeof( QuestConversationsGump ) );
			m_From.SendGump( new QuestConversationsGump( conv ) );
		}

		public virtual void SendOffer()
		{
			if ( m_From != null )
				m_From.SendGump( new QuestOfferGump( this ) );
		}

		public virtual void ShowQuestLogUpdated()
		{
			if ( m_From != null )
				m_From.SendMessage( "Your quest log has been updated." );
		}

		public virtual void ShowQuestLog()
		{
			if ( m_From == null || m_Objectives.Count == 0 )
				return;

			m_From.CloseGump( typeof( QuestObjectivesGump ) );
			m_From.SendGump( new QuestObjectivesGump( this ) );
		}

		public virtual void ShowQuestConversation()
		{
			if ( m_Conversations.Count > 0 )
				ShowConversation( m_Conversations[m_Conversations.Count - 1] );
		}

		/// <summary>The entries the player's own context menu shows for the quest he is on.</summary>
		public virtual void GetContextMenuEntries( List<ContextMenuEntry> list )
		{
			if ( m_Objectives.Count > 0 )
				list.Add( new QuestCallbackEntry( 6154, ShowQuestLog ) );

			if ( m_Conversations.Count > 0 )
				list.Add( new QuestCallbackEntry( 6156, ShowQuestConversation ) );

			list.Add( new QuestCallbackEntry( 6155, BeginCancelQuest ) );
		}

		/// <summary>
		/// No timer starts here, whereas the host's Accept also starts a timer that runs the
		/// quest's periodic checks.
		/// </summary>
		public virtual void Accept()
		{
			if ( m_From == null || m_From.Quest != null )
				return;

			m_From.Quest = this;
			m_From.SendMessage( "You have accepted the quest." );
		}

		public virtual void Decline()
		{
			if ( m_From != null )
				m_From.SendMessage( "You have declined the quest." );
		}

		public virtual void BeginCancelQuest()
		{
			if ( m_From != null )
				m_From.SendGump( new QuestCancelGump( this ) );
		}

		public virtual void EndCancelQuest( bool shouldCancel )
		{
			if ( shouldCancel )
				Cancel();
		}

		public virtual void Cancel()
		{
			if ( ClearQuest() )
				m_From.SendMessage( "You have cancelled the quest." );
		}

		public virtual void Complete()
		{
			if ( ClearQuest() )
				m_From.SendMessage( "You have completed the quest." );
		}

		/// <summary>Takes the quest off the player and records when it may be offered again.</summary>
		private bool ClearQuest()
		{
			if ( m_From == null || m_From.Quest != this )
				return false;

			m_From.Quest = null;
			m_From.CloseGump( typeof( QuestObjectivesGump ) );

			// Here both a cancel and a completion record the restart time, whereas the host
			// records a completion only for a delay above zero and a cancel only for
			// TimeSpan.MaxValue.
			TimeSpan delay = RestartDelay;
			DateTime restart = delay >= DateTime.MaxValue - DateTime.UtcNow ? DateTime.MaxValue : DateTime.UtcNow + delay;

			m_From.DoneQuests[GetType()] = restart;
			return true;
		}

		public virtual void ChildSerialize( GenericWriter writer )
		{
		}

		public virtual void ChildDeserialize( GenericReader reader )
		{
		}

		public void Serialize( GenericWriter writer )
		{
			writer.Write( 0 );

			writer.Write( m_Objectives.Count );
			foreach ( QuestObjective obj in m_Objectives )
			{
				// Objective and conversation types are stored here by full name, whereas the host
				// writes each as its index in TypeReferenceTable, which this stub never reads.
				writer.Write( obj.GetType().FullName );
				obj.Serialize( writer );
			}

			writer.Write( m_Conversations.Count );
			foreach ( QuestConversation conv in m_Conversations )
			{
				writer.Write( conv.GetType().FullName );
				conv.Serialize( writer );
			}

			ChildSerialize( writer );
		}

		public void Deserialize( GenericReader reader )
		{
			reader.ReadInt();

			int count = reader.ReadInt();
			for ( int i = 0; i < count; ++i )
			{
				QuestObjective obj = (QuestObjective)Activator.CreateInstance( ScriptType( reader.ReadString() ) );
				obj.System = this;
				obj.Deserialize( reader );
				m_Objectives.Add( obj );
			}

			count = reader.ReadInt();
			for ( int i = 0; i < count; ++i )
			{
				QuestConversation conv = (QuestConversation)Activator.CreateInstance( ScriptType( reader.ReadString() ) );
				conv.System = this;
				conv.Deserialize( reader );
				m_Conversations.Add( conv );
			}

			ChildDeserialize( reader );
		}

		/// <summary>The player's quest as saved with him: its type, then its state.</summary>
		public static void WriteQuest( GenericWriter writer, QuestSystem quest )
		{
			writer.Write( quest == null ? "" : quest.GetType().FullName );

			if ( quest != null )
				quest.Serialize( writer );
		}

		public static QuestSystem ReadQuest( GenericReader reader, PlayerMobile from )
		{
			string name = reader.ReadString();

			if ( String.IsNullOrEmpty( name ) )
				return null;

			QuestSystem quest = (QuestSystem)Activator.CreateInstance( ScriptType( name ) );
			quest.From = from;
			quest.Deserialize( reader );
			return quest;
		}

		private static Type ScriptType( string name )
		{
			return typeof( QuestSystem ).Assembly.GetType( name, true );
		}
	}

	public abstract class QuestObjective
	{
		private QuestSystem m_System;
		private int m_CurProgress;
		private bool m_HasCompleted;

		public QuestSystem System { get { return m_System; } set { m_System = value; } }

		public abstract object Message { get; }

		public virtual int MaxProgress { get { return 1; } }
		public virtual bool Completed { get { return m_CurProgress >= MaxProgress; } }

		/// <summary>Reaching the maximum completes the objective: OnComplete runs once.</summary>
		public virtual int CurProgress
		{
			get { return m_CurProgress; }
			set
			{
				m_CurProgress = value;

				if ( Completed && !m_HasCompleted )
				{
					m_HasCompleted = true;
					OnComplete();
				}
			}
		}

		public QuestObjective() { }

		public virtual void Complete()
		{
			CurProgress = MaxProgress;
		}

		public virtual void OnComplete()
		{
		}

		public virtual void OnKill( BaseCreature creature, Container corpse )
		{
		}

		public virtual void RenderMessage( BaseQuestGump gump )
		{
			gump.AddHtmlObject( 70, 130, 300, 100, Message, BaseQuestGump.LightGreen, false, false );
		}

		public virtual void RenderProgress( BaseQuestGump gump )
		{
			if ( Completed )
				gump.AddHtmlObject( 70, 260, 270, 20, "Completed", BaseQuestGump.LightGreen, false, false );
			else if ( MaxProgress > 1 )
				gump.AddHtmlObject( 70, 260, 270, 20, String.Format( "Progress: {0} / {1}", m_CurProgress, MaxProgress ), BaseQuestGump.LightGreen, false, false );
		}

		public virtual void ChildSerialize( GenericWriter writer )
		{
		}

		public virtual void ChildDeserialize( GenericReader reader )
		{
		}

		public void Serialize( GenericWriter writer )
		{
			writer.Write( 0 );
			writer.Write( m_CurProgress );
			writer.Write( m_HasCompleted );
			ChildSerialize( writer );
		}

		public void Deserialize( GenericReader reader )
		{
			reader.ReadInt();
			m_CurProgress = reader.ReadInt();
			m_HasCompleted = reader.ReadBool();
			ChildDeserialize( reader );
		}
	}

	public abstract class QuestConversation
	{
		private QuestSystem m_System;
		private bool m_HasBeenRead;

		public QuestSystem System { get { return m_System; } set { m_System = value; } }
		public bool HasBeenRead { get { return m_HasBeenRead; } set { m_HasBeenRead = value; } }

		public abstract object Message { get; }

		public virtual bool Logged { get { return true; } }

		public QuestConversation() { }

		public virtual void OnRead()
		{
		}

		public void Serialize( GenericWriter writer )
		{
			writer.Write( 0 );
			writer.Write( m_HasBeenRead );
		}

		public void Deserialize( GenericReader reader )
		{
			reader.ReadInt();
			m_HasBeenRead = reader.ReadBool();
		}
	}

	public class BaseQuestGump : Gump
	{
		public const int White = 0x7FFF;
		public const int LightGreen = 0x2BEA;
		public const int DarkGreen = 0x0200;

		public BaseQuestGump( int x, int y ) : base( x, y )
		{
		}

		/// <summary>
		/// A string message loses its color here, whereas the host wraps it in a BASEFONT tag of
		/// that color.
		/// </summary>
		public void AddHtmlObject( int x, int y, int width, int height, object message, int color, bool back, bool scroll )
		{
			if ( message is int )
				AddHtmlLocalized( x, y, width, height, (int)message, color, back, scroll );
			else if ( message != null )
				AddHtml( x, y, width, height, message.ToString(), back, scroll );
		}
	}

	/// <summary>A quest conversation's text; any answer reads it, running its OnRead once.</summary>
	public class QuestConversationsGump : BaseQuestGump
	{
		private QuestConversation m_Conversation;

		public QuestConversationsGump( QuestConversation conv ) : base( 30, 50 )
		{
			m_Conversation = conv;

			AddPage( 0 );
			AddImageTiled( 0, 0, 348, 262, 2702 );
			AddHtmlObject( 25, 30, 300, 20, conv.System.Name, DarkGreen, false, false );
			AddHtmlObject( 25, 60, 300, 180, conv.Message, LightGreen, false, true );
			AddButton( 265, 220, 247, 248, 1, GumpButtonType.Reply, 0 );
		}

		public override void OnResponse( NetState sender, RelayInfo info )
		{
			if ( m_Conversation.HasBeenRead )
				return;

			m_Conversation.HasBeenRead = true;
			m_Conversation.OnRead();
		}
	}

	/// <summary>The quest log: every objective's message and progress.</summary>
	public class QuestObjectivesGump : BaseQuestGump
	{
		public QuestObjectivesGump( QuestSystem system ) : base( 90, 50 )
		{
			AddPage( 0 );
			AddImageTiled( 0, 0, 348, 262, 2702 );
			AddHtmlObject( 25, 30, 300, 20, system.Name, DarkGreen, false, false );

			foreach ( QuestObjective obj in system.Objectives )
			{
				obj.RenderMessage( this );
				obj.RenderProgress( this );
			}

			AddButton( 265, 220, 247, 248, 1, GumpButtonType.Reply, 0 );
		}
	}

	public abstract class BaseQuester : BaseVendor
	{
		public override bool IsActiveVendor { get { return false; } }
		public virtual bool RandomName { get { return true; } }

		public BaseQuester() : this( null )
		{
		}

		public BaseQuester( string title ) : base( title )
		{
		}

		public BaseQuester( Serial serial ) : base( serial )
		{
		}

		public override void InitSBInfo()
		{
		}

		public virtual bool CanTalkTo( PlayerMobile to )
		{
			return true;
		}

		public abstract void OnTalk( PlayerMobile player, bool contextMenu );

		public override void GetContextMenuEntries( Mobile from, List<ContextMenuEntry> list )
		{
			base.GetContextMenuEntries( from, list );

			PlayerMobile pm = from as PlayerMobile;

			if ( pm != null && CanTalkTo( pm ) )
				list.Add( new QuestCallbackEntry( 6146, delegate { OnTalk( pm, true ); } ) );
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
}
