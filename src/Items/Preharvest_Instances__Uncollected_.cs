/*
 * Two one-shot harvest nodes, a garlic plant and an old gravestone, that stay fixed in place with
 * zero weight. Double-clicking either from within one tile puts a stack of its reagent in the
 * backpack, sized by facet and race, then deletes the node. Smashing the gravestone also costs
 * karma and sometimes spawns a hostile undead beside it.
 */
using System;
using Server.Network;

namespace Server.Items
{
	public class GarlicPlant : Item
	{
		/// <summary>
		/// These are recomputed on every double-click and never written by Serialize, so they carry
		/// no state between uses.
		/// </summary>
		private int amt;
		private int bonus;

		[Constructable]
		public GarlicPlant() : base(Utility.RandomList(6369, 6370))
		{
			Weight = 0.0;
			Movable = false;
		}

		public GarlicPlant(Serial serial) : base(serial)
		{
		}

		public override void OnDoubleClick(Mobile from)
		{
			Map map = from.Map;
			if (from.Alive && !from.InRange(this, 1))
			{
				from.LocalOverheadMessage(MessageType.Regular, 0x3B2, 1019045);
				return;
			}
			// Felucca gives 8 and other facets 6, and a Human adds 2, so a non-Human off Felucca
			// receives 6.
			if (this.Map == Map.Felucca)
			{
				amt = 8;
			}
			else
			{
				amt = 6;
			}
			if (from.Race == Race.Human)
			{
				bonus = 2;
			}
			else
			{
				bonus = 0;
			}
			from.Say("* You harvest garlic bulbs from the plant *");
			from.AddToBackpack(new Garlic(amt + bonus));
			from.PlaySound(0x59);
			Delete();
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);
			writer.Write(0);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int vers = reader.ReadInt();
		}
	}

	public class GraveDustGravestoneEast : Item
	{
		private int amt;
		private int bonus;

		[Constructable]
		public GraveDustGravestoneEast() : base(Utility.RandomList(4459))
		{
			Name = "Old Gravestone";
			Weight = 0.0;
			Movable = false;
		}

		public GraveDustGravestoneEast(Serial serial) : base(serial)
		{
		}

		public override void OnDoubleClick(Mobile from)
		{
			Map map = from.Map;
			if (from.Alive && !from.InRange(this, 1))
			{
				from.LocalOverheadMessage(MessageType.Regular, 0x3B2, 1019045);
				return;
			}
			if (this.Map == Map.Felucca)
			{
				amt = 8;
			}
			else
			{
				amt = 6;
			}
			if (from.Race == Race.Human)
			{
				bonus = 2;
			}
			else
			{
				bonus = 0;
			}
			from.Say("* You smash the old gravestone and retrieve some dust *");
			// Karma drops by 150 for each gravestone smashed, before the dust is handed over.
			Misc.Titles.AwardKarma(from, -150, true);
			from.AddToBackpack(new GraveDust(amt + bonus));
			from.PlaySound(0x33D);
			// This is a ten percent roll, made only for a living user, for spawning one undead.
			if (from.Alive && 0.1 > Utility.RandomDouble())
			{
				Mobile m_Mobile;
				
				// Each of the ten kinds has a one-in-ten chance. Putting the default label on case
				// 0 lets the compiler see m_Mobile assigned on every path.
				switch ( Utility.Random( 10 ) )
				{
					default :
					case 0: m_Mobile = new Server.Mobiles.Skeleton() ; break;
					case 1: m_Mobile = new Server.Mobiles.SkeletalKnight() ; break;
					case 2: m_Mobile = new Server.Mobiles.Wraith() ; break;
					case 3: m_Mobile = new Server.Mobiles.Wight() ; break;
					case 4: m_Mobile = new Server.Mobiles.BoneMagi() ; break;
					case 5: m_Mobile = new Server.Mobiles.Lich() ; break;
					case 6: m_Mobile = new Server.Mobiles.LichLord() ; break;
					case 7: m_Mobile = new Server.Mobiles.SkeletalMage() ; break;
					case 8: m_Mobile = new Server.Mobiles.Zombie() ; break;
					case 9: m_Mobile = new Server.Mobiles.Ghoul() ; break;
				}
				
				// The creature is placed on the gravestone's tile and set to fight the user before
				// the stone is deleted.
				m_Mobile.MoveToWorld(Location, Map);
				Mobile creature = m_Mobile;
				creature.Combatant = from;
				from.SendMessage("An undead creature leaps from the grave to seek vengeance!");
			}
			Delete();
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);
			writer.Write(0);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int vers = reader.ReadInt();
		}
	}
}
