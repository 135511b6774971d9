/*
 * Marks item classes as furniture; Check reports whether a non-null item's own type carries the
 * mark, ignoring marks inherited from base classes.
 */
using System;

namespace Server
{
	[AttributeUsage( AttributeTargets.Class )]
	public class FurnitureAttribute : Attribute
	{
		public static bool Check( Item item )
		{
			return ( item != null && item.GetType().IsDefined( typeof( FurnitureAttribute ), false ) );
		}

		public FurnitureAttribute() : base()
		{
		}
	}
}
