// Stand-in for the host game server's attributes on script classes: property access levels,
// corpse names, old type names and flip graphics. They only hold their values.
using System;

namespace Server
{
	[AttributeUsage( AttributeTargets.Property )]
	public class CommandPropertyAttribute : Attribute
	{
		public AccessLevel ReadLevel { get; private set; }
		public AccessLevel WriteLevel { get; private set; }
		public bool ReadOnly { get; private set; }

		public CommandPropertyAttribute( AccessLevel level ) : this( level, level ) { }
		public CommandPropertyAttribute( AccessLevel level, bool readOnly ) : this( level, level ) { ReadOnly = readOnly; }
		public CommandPropertyAttribute( AccessLevel readLevel, AccessLevel writeLevel ) { ReadLevel = readLevel; WriteLevel = writeLevel; }
	}

	[AttributeUsage( AttributeTargets.Class )]
	public class CorpseNameAttribute : Attribute
	{
		public string Name { get; private set; }
		public CorpseNameAttribute( string name ) { Name = name; }
	}

	/// <summary>Names a type a class was saved under before; a save naming the alias loads as this class.</summary>
	[AttributeUsage( AttributeTargets.Class )]
	public class TypeAliasAttribute : Attribute
	{
		public string[] Aliases { get; private set; }
		public TypeAliasAttribute( params string[] aliases ) { Aliases = aliases; }
	}

	[AttributeUsage( AttributeTargets.Class )]
	public class FlipableAttribute : Attribute
	{
		public int[] ItemIDs { get; private set; }
		public FlipableAttribute() : this( null ) { }
		public FlipableAttribute( params int[] itemIDs ) { ItemIDs = itemIDs; }
	}
}
