/*
 * Picks the rare or the uncommon generator with even odds and returns its item.
 */
using System;
using Server;

namespace Server
{
	public class RandomMResources
	{
		public static Item Generate()
		{
			return Utility.RandomBool() ? RandomRareMResources.Generate() : RandomUncommonMResources.Generate();
		}
	}
}
