using System;

namespace Server.Engines.Quests
{
	/// <summary>
	/// An item a player must carry, and how many, before a quest is offered.
	/// </summary>
	public class RequiredItem
	{
		private Type m_Type;
		private int m_Amount;

		public Type Type { get { return m_Type; } }
		public int Amount { get { return m_Amount; } }

		public RequiredItem( Type type, int amount )
		{
			m_Type = type;
			m_Amount = amount;
		}
	}
}
