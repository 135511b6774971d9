/*
 * Defines a blessed statuette that shows one of its fixed lines to a mobile each time that mobile
 * steps within two tiles of it, but only while the statuette is turned on and locked down. Its hue
 * is picked from three values at construction. The lines come from an in-memory array and a
 * per-instance random generator, and neither is saved, so only a version number is written beyond
 * the base data.
 */
using System;
using Server.Items;
using Server;
using Server.Mobiles;
using Server.Multis;
using Server.Network;
using Server.Gumps;
using Server.Network;

namespace Server.Items
{
	[Flipable(5384, 5404)]
	public class NORRADEXFifthAnniversaryStatuette : BaseStatuette
	{

		private string[] strStrings = new string[] {
			"Age of Valor was started on Dec 12, 2006",
			"Age of Valor started off as a playground for the UO Demise shard guild, Iron Wardens",
			"Many player ideas were incorporated into the game. Developers continue to use player ideas to improve the shard",
			"Demitel content and lore was designed by Harlan, an old NORRADEX developer", 
			"There are many historic landmarks and secrets hiding around NORRADEX",
			"Over 90% of the code on the shard is created by NORRADEX developers",
			"The auto event system and advanced AI were designed by Grey Otter, the creator of NORRADEX",
			"The dye system and custom stealables were designed by Corvin, a developer of NORRADEX",
			"NORRADEX strives to return the game back to its roots, while keeping up with modern Ultima Online",
			"Many custom NORRADEX monsters are named or based on mythological creatures from different regions"
		};

		/// <summary>
		/// Each statue has its own System.Random, which is recreated on load rather than saved.
		/// </summary>
		private Random RandString = new Random();
	
		[Constructable]
		public NORRADEXFifthAnniversaryStatuette() : base(5384)
		{
			Name = "Age of Valor, 5th Anniversary Statue";
			Hue = Utility.RandomList(2418, 2101, 2213);
			LootType = LootType.Blessed;
			Weight = 1;
		}

		public NORRADEXFifthAnniversaryStatuette(Serial serial) : base(serial)
		{
		}
		
		public override void OnMovement(Mobile m, Point3D oldLocation)
		{
			// Visible mobiles always pass this check, while hidden ones pass only at player access
			// level, so hidden staff trigger nothing.
			if (TurnedOn && IsLockedDown && (!m.Hidden || m.AccessLevel == AccessLevel.Player))
			{
				// The message fires only on entering the range: a step from three tiles away to
				// two sends a line, while moving between two tiles and one sends none. Next(0,
				// Length) can pick any index because its upper bound is exclusive.
				if (Utility.InRange(m.Location, this.Location, 2) && !Utility.InRange(oldLocation, this.Location, 2))
					m.SendMessage(200, strStrings[RandString.Next(0, strStrings.Length)].ToString());
			}
			
			base.OnMovement(m, oldLocation);
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);

			writer.Write((int) 0);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);

			int version = reader.ReadInt();
		}
	}
}
