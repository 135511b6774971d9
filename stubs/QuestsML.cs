// Stand-in for the host game server's Mondain's Legacy quest framework: BaseQuest, its objectives
// and rewards, MondainQuester and BaseQuestItem.
using System;
using System.Collections.Generic;
using Server.Mobiles;

namespace Server.Engines.Quests
{
	public abstract class BaseQuest
	{
		private List<BaseObjective> m_Objectives = new List<BaseObjective>();
		private List<BaseReward> m_Rewards = new List<BaseReward>();

		public abstract object Title { get; }
		public abstract object Description { get; }
		public abstract object Refuse { get; }
		public abstract object Uncomplete { get; }
		public abstract object Complete { get; }

		public virtual bool DoneOnce { get { return false; } }
		public virtual bool ForceRemember { get { return false; } }

		public PlayerMobile Owner { get; set; }
		public object Quester { get; set; }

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
		}

		public virtual void Serialize( GenericWriter writer )
		{
			writer.Write( 0 );
			writer.Write( m_Objectives.Count );

			foreach ( BaseObjective obj in m_Objectives )
				obj.Serialize( writer );
		}

		public virtual void Deserialize( GenericReader reader )
		{
			reader.ReadInt();
			int count = reader.ReadInt();

			for ( int i = 0; i < count; ++i )
			{
				BaseObjective obj = i < m_Objectives.Count ? m_Objectives[i] : new BaseObjective();
				obj.Deserialize( reader );
			}
		}
	}

	public class BaseObjective
	{
		public BaseQuest Quest { get; set; }
		public int MaxProgress { get; set; }
		public int CurProgress { get; set; }
		public int Seconds { get; set; }

		public virtual bool Completed { get { return CurProgress >= MaxProgress; } }

		public BaseObjective() : this( 1, 0 )
		{
		}

		public BaseObjective( int maxProgress, int seconds )
		{
			MaxProgress = maxProgress;
			Seconds = seconds;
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
	}

	public class EscortObjective : BaseObjective
	{
		public string Region { get; private set; }

		public EscortObjective( string region ) : base( 1, 0 )
		{
			Region = region;
		}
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

	public abstract class BaseQuestItem : Item
	{
		public abstract Type[] Quests { get; }

		public virtual int Lifespan { get { return 0; } }

		public BaseQuestItem( int itemID ) : base( itemID )
		{
		}

		public BaseQuestItem( Serial serial ) : base( serial )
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
}
