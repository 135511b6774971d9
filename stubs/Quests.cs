// Stand-in for the host game server's classic quest framework (QuestSystem, QuestObjective,
// QuestConversation, BaseQuester, BaseQuestGump, QuestCallback) and its Hag/Haven/Necro quest namespaces.
// The offer/cancel gumps and QuestCallbackEntry are the shard's own (src/Engines/Quests/QuestCGumps.cs).
using System;
using System.Collections.Generic;
using Server.ContextMenus;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;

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

		public static bool CanOfferQuest( Mobile check, Type type )
		{
			return check is PlayerMobile;
		}

		public bool HasRequiredItems( Mobile from, bool accepting )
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

		public virtual void AddObjective( QuestObjective obj )
		{
			obj.System = this;
			m_Objectives.Add( obj );
		}

		public virtual void AddConversation( QuestConversation conv )
		{
			conv.System = this;
			m_Conversations.Add( conv );
		}

		public virtual void SendOffer()
		{
			if ( m_From != null )
				m_From.SendGump( new QuestOfferGump( this ) );
		}

		public virtual void ShowQuestLogUpdated()
		{
		}

		public virtual void Accept()
		{
			if ( m_From != null && m_From.Quest == null )
				m_From.Quest = this;
		}

		public virtual void Decline()
		{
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
			if ( m_From != null && m_From.Quest == this )
				m_From.Quest = null;
		}

		public virtual void Complete()
		{
			if ( m_From != null && m_From.Quest == this )
				m_From.Quest = null;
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

		private static Type ScriptType( string name )
		{
			return typeof( QuestSystem ).Assembly.GetType( name, true );
		}
	}

	public abstract class QuestObjective
	{
		private QuestSystem m_System;
		private int m_CurProgress;

		public QuestSystem System { get { return m_System; } set { m_System = value; } }

		public abstract object Message { get; }

		public virtual int MaxProgress { get { return 1; } }
		public virtual int CurProgress { get { return m_CurProgress; } set { m_CurProgress = value; } }
		public virtual bool Completed { get { return m_CurProgress >= MaxProgress; } }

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
			ChildSerialize( writer );
		}

		public void Deserialize( GenericReader reader )
		{
			reader.ReadInt();
			m_CurProgress = reader.ReadInt();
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

		public void AddHtmlObject( int x, int y, int width, int height, object message, int color, bool back, bool scroll )
		{
			if ( message is int )
				AddHtmlLocalized( x, y, width, height, (int)message, color, back, scroll );
			else if ( message != null )
				AddHtml( x, y, width, height, message.ToString(), back, scroll );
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
