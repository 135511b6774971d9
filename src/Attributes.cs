/*
 * Defines three attributes that each store the value given to their constructor and return it
 * through a read-only property. Command handlers such as DupeHouse_OnCommand carry the Description
 * and Usage attributes.
 */
using System;

namespace Server
{
	public class UsageAttribute : Attribute
	{
		private string m_Usage;

		public string Usage
		{
			get
			{
				return m_Usage;
			}
		}

		public UsageAttribute( string usage )
		{
			m_Usage = usage;
		}
	}

	public class DescriptionAttribute : Attribute
	{
		private string m_Description;

		public string Description
		{
			get
			{
				return m_Description;
			}
		}

		public DescriptionAttribute( string description )
		{
			m_Description = description;
		}
	}

	public class AliasesAttribute : Attribute
	{
		private string[] m_Aliases;

		public string[] Aliases
		{
			get
			{
				return m_Aliases;
			}
		}

		/// <summary>
		/// The params array is stored as passed, so calling with no arguments gives an empty array.
		/// </summary>
		public AliasesAttribute( params string[] aliases )
		{
			m_Aliases = aliases;
		}
	}
}
