/*
 * Loot containers that fill themselves with random contents when they are constructed. Four tiered
 * treasure bags and a satchel follow one pattern: roll an armor, shield or jewelry item, draw
 * three integers from tier-specific ranges, pass them to BaseRunicTool.ApplyAttributesTo for
 * whichever base type the item has, then drop the item in. The satchel adds one crafting-material
 * or gem stack, and the trinket bag rolls only jewelry and adds gems. Every bag except the satchel
 * also adds gold. Each class writes only a version number after the base data.
 */
using System;
using Server.Network;

namespace Server.Items
{
	public class NewbieTreasure : Bag
	{
		/// <summary>
		/// The three other treasure bags return the same label number, so hue and contents are what
		/// set them apart.
		/// </summary>
		public override int LabelNumber
		{
			get { return 1072583; }
		}

		[Constructable]
		public NewbieTreasure()
		{
			Hue = 2413;

			// The bound is drawn afresh on every condition check, so the loop ends the first time
			// i is not below a new draw from 2 to 4. At least two items always drop, and at most
			// four.
			for (int i = 0; i < Utility.RandomMinMax(2, 4); i++)
			{
				Item item = Loot.RandomArmorOrShieldOrJewelry(0);
				int initialLuck = 1 + (Utility.RandomMinMax(1, 2));
				if (initialLuck < 1) initialLuck = 1;
				if (initialLuck > 5) initialLuck = 5;
				// Example: a multiplier of 2 makes Random(10), which returns 0..9, so newValue
				// spans 25..34 in this bag.
				int newValue = (25 + (Utility.Random(Utility.RandomMinMax(1, 3) * 5)));
				// Example: a newValue of 30, plus 50, plus a Random(55) result of 30 gives 110,
				// which the cap below cuts to 100. The lowest possible result is 75.
				int newDurability = 50 + newValue + (Utility.Random(50 + (Utility.RandomMinMax(1, 2) * 5)));
				if (newDurability > 100)
				{
					newDurability = 100;
 
				}
				// These are separate type tests, so an item that matches none of them is still
				// dropped, just without added attributes.
				if (item is BaseWeapon)
				{
					BaseWeapon weapon = (BaseWeapon)item;
					BaseRunicTool.ApplyAttributesTo(weapon, true, 0, initialLuck, newValue, newDurability);

				}
				if (item is BaseArmor)
				{
					BaseArmor armor = (BaseArmor)item;
					BaseRunicTool.ApplyAttributesTo(armor, true, 0, initialLuck, newValue, newDurability);

				}
				if (item is BaseJewel)
				{
					BaseRunicTool.ApplyAttributesTo((BaseJewel)item, true, 0, initialLuck, newValue, newDurability);

				}
				DropItem(item);
			}

			DropItem(new Gold(100, 200));
		}

		public NewbieTreasure(Serial serial) : base(serial)
		{
		}

		/// <summary>
		/// Writes version 0 after the base data. Deserialize must read back exactly this one int to
		/// keep the stream aligned.
		/// </summary>
		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);
			writer.Write(0);
		}

		/// <summary>
		/// The version is read but not acted on, since this bag only writes version 0.
		/// </summary>
		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int vers = reader.ReadInt();
		}
	}


	public class SmallBagOfTreasure : Bag
	{
		public override int LabelNumber
		{
			get { return 1072583; }
		}

		[Constructable]
		public SmallBagOfTreasure()
		{
			Hue = 2203;

			// This uses the same redraw-per-check bound as the newbie bag, so at least three items
			// drop and at most six.
			for (int i = 0; i < Utility.RandomMinMax(3, 6); i++)
			{
				Item item = Loot.RandomArmorOrShieldOrJewelry(0);
				int initialLuck = 1 + (Utility.RandomMinMax(1, 2));
				if (initialLuck < 1) initialLuck = 1;
				if (initialLuck > 5) initialLuck = 5;
				// With the multiplier up to 3, Random can take 15, so newValue spans 25..39.
				int newValue = (25 + (Utility.Random(Utility.RandomMinMax(1, 3) * 5)));
				// The durability range is 75..153 before the cap to 100.
				int newDurability = 50 + newValue + (Utility.Random(50 + (Utility.RandomMinMax(1, 3) * 5)));
				if (newDurability > 100)
				{
					newDurability = 100;
 
				}
				if (item is BaseWeapon)
				{
					BaseWeapon weapon = (BaseWeapon)item;
					BaseRunicTool.ApplyAttributesTo(weapon, true, 0, initialLuck, newValue, newDurability);

				}
				if (item is BaseArmor)
				{
					BaseArmor armor = (BaseArmor)item;
					BaseRunicTool.ApplyAttributesTo(armor, true, 0, initialLuck, newValue, newDurability);

				}
				if (item is BaseJewel)
				{
					BaseRunicTool.ApplyAttributesTo((BaseJewel)item, true, 0, initialLuck, newValue, newDurability);

				}
				DropItem(item);
			}

			// This gold pile is built from 200 and 400, one step above the newbie bag's pair.
			DropItem(new Gold(200, 400));
		}

		public SmallBagOfTreasure(Serial serial) : base(serial)
		{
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

	public class MediumBagOfTreasure : Bag
	{
		public override int LabelNumber
		{
			get { return 1072583; }
		}

		[Constructable]
		public MediumBagOfTreasure()
		{
			Hue = 2221;

			// Five to twelve items drop, with the bound redrawn on each check.
			for (int i = 0; i < Utility.RandomMinMax(5, 12); i++)
			{
				Item item = Loot.RandomArmorOrShieldOrJewelry(0);
				int initialLuck = 1 + (Utility.RandomMinMax(1, 4));
				if (initialLuck < 1) initialLuck = 1;
				if (initialLuck > 5) initialLuck = 5;
				// Example: a multiplier of 4 makes Random(20), and newValue spans 35..54 overall.
				int newValue = (35 + (Utility.Random(Utility.RandomMinMax(2, 4) * 5)));
				// The base here is 35, not 50. The floor is 35 + 35 + 0 = 70, and the top is 35 +
				// 54 + 69 = 158, which is capped at 100.
				int newDurability = 35 + newValue + (Utility.Random(50 + (Utility.RandomMinMax(2, 4) * 5)));
				if (newDurability > 100)
				{
					newDurability = 100;
 
				}
				if (item is BaseWeapon)
				{
					BaseWeapon weapon = (BaseWeapon)item;
					BaseRunicTool.ApplyAttributesTo(weapon, true, 0, initialLuck, newValue, newDurability);

				}
				if (item is BaseArmor)
				{
					BaseArmor armor = (BaseArmor)item;
					BaseRunicTool.ApplyAttributesTo(armor, true, 0, initialLuck, newValue, newDurability);

				}
				if (item is BaseJewel)
				{
					BaseRunicTool.ApplyAttributesTo((BaseJewel)item, true, 0, initialLuck, newValue, newDurability);

				}
				DropItem(item);
			}

			DropItem(new Gold(500, 1200));
		}

		public MediumBagOfTreasure(Serial serial) : base(serial)
		{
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

	public class LargeBagOfTreasure : Bag
	{
		public override int LabelNumber
		{
			get { return 1072583; }
		}

		[Constructable]
		public LargeBagOfTreasure()
		{
			Hue = 2213;

			// Eight to eighteen items drop, with the bound redrawn on each check.
			for (int i = 0; i < Utility.RandomMinMax(8, 18); i++)
			{
				Item item = Loot.RandomArmorOrShieldOrJewelry(0);
				// 1 + (3..5) gives 4..6, and a 6 is clamped down to 5, so 5 comes up twice as
				// often as 4.
				int initialLuck = 1 + (Utility.RandomMinMax(3, 5));
				if (initialLuck < 1) initialLuck = 1;
				if (initialLuck > 5) initialLuck = 5;
				// Random takes 15 to 30, so newValue spans 50..79.
				int newValue = (50 + (Utility.Random(Utility.RandomMinMax(3, 6) * 5)));
				// The floor is 50 + 50 + 0 = 100, so after the cap below every large-bag item gets
				// exactly 100.
				int newDurability = 50 + newValue + (Utility.Random(50 + (Utility.RandomMinMax(3, 6) * 5)));
				if (newDurability > 100)
				{
					newDurability = 100;
 
				}
				if (item is BaseWeapon)
				{
					BaseWeapon weapon = (BaseWeapon)item;
					BaseRunicTool.ApplyAttributesTo(weapon, true, 0, initialLuck, newValue, newDurability);

				}
				if (item is BaseArmor)
				{
					BaseArmor armor = (BaseArmor)item;
					BaseRunicTool.ApplyAttributesTo(armor, true, 0, initialLuck, newValue, newDurability);

				}
				if (item is BaseJewel)
				{
					BaseRunicTool.ApplyAttributesTo((BaseJewel)item, true, 0, initialLuck, newValue, newDurability);

				}
				DropItem(item);
			}

			DropItem(new Gold(1000, 2000));
		}

		public LargeBagOfTreasure(Serial serial) : base(serial)
		{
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

	public class CraftsmansSatchel : Bag
	{
		public override int LabelNumber
		{
			get { return 1074282; }
		}

		[Constructable]
		public CraftsmansSatchel()
		{
			Hue = 2301;

			// The satchel holds exactly one material stack, picked by Random(30). Material stacks
			// are 20 + Random(31), which is 20..50, and gems are built from 1 and 2.
			switch (Utility.Random(30))
			{
				case 0: DropItem(new Board(20 + (Utility.Random(31)))); break;
				case 1: DropItem(new OakBoard(20 + (Utility.Random(31)))); break;
				case 2: DropItem(new VeriteIngot(20 + (Utility.Random(31)))); break;
				case 3: DropItem(new Leather(20 + (Utility.Random(31)))); break;
				case 4: DropItem(new ValoriteIngot(20 + (Utility.Random(31)))); break;
				case 5: DropItem(new AshBoard(20 + (Utility.Random(31)))); break;
				case 6: DropItem(new FrostwoodBoard(20 + (Utility.Random(31)))); break;
				case 7: DropItem(new BlueDiamond(1, 2)); break;
				case 8: DropItem(new DarkSapphire(1, 2)); break;
				case 9: DropItem(new IronIngot(20 + (Utility.Random(31)))); break;
				case 10: DropItem(new HornedLeather(20 + (Utility.Random(31)))); break;
				case 11: DropItem(new DullCopperIngot(20 + (Utility.Random(31)))); break;
				case 12: DropItem(new CopperIngot(20 + (Utility.Random(31)))); break;
				case 13: DropItem(new GoldIngot(20 + (Utility.Random(31)))); break;
				case 14: DropItem(new AgapiteIngot(20 + (Utility.Random(31)))); break;
				case 15: DropItem(new SpinedLeather(20 + (Utility.Random(31)))); break;
				case 16: DropItem(new YewBoard(20 + (Utility.Random(31)))); break;
				case 17: DropItem(new Cloth(20 + (Utility.Random(31)))); break;
				case 18: DropItem(new Bone(20 + (Utility.Random(31)))); break;
				case 19: DropItem(new WhitePearl(1, 2)); break;
				case 20: DropItem(new FireRuby(1, 2)); break;
				case 21: DropItem(new PerfectEmerald(1, 2)); break;
				case 22: DropItem(new BloodwoodBoard(20 + (Utility.Random(31)))); break;
				case 23: DropItem(new HeartwoodBoard(20 + (Utility.Random(31)))); break;
				case 24: DropItem(new BronzeIngot(20 + (Utility.Random(31)))); break;
				case 25: DropItem(new EcruCitrine(1, 2)); break;
				case 26: DropItem(new BrilliantAmber(1, 2)); break;
				case 27: DropItem(new Turquoise(1, 2)); break;
				case 28: DropItem(new BarbedLeather(20 + (Utility.Random(31)))); break;
				case 29: DropItem(new BarbedLeather(20 + (Utility.Random(31)))); break;
			}

			// One or two rolled items follow, and this bag adds no gold.
			for (int i = 0; i < Utility.RandomMinMax(1, 2); i++)
			{
				Item item = Loot.RandomArmorOrShieldOrJewelry(0);
				// 1 + (0..6) spans 1..7. The clamp folds 6 and 7 into 5, so 5 takes three of the
				// seven draws.
				int initialLuck = 1 + (Utility.RandomMinMax(0, 6));
				if (initialLuck < 1) initialLuck = 1;
				if (initialLuck > 5) initialLuck = 5;
				// newValue is 50 plus at most 29.
				int newValue = (50 + (Utility.Random(Utility.RandomMinMax(0, 6) * 5)));
				// As in the large bag, the floor reaches 100, so the cap always leaves exactly
				// 100.
				int newDurability = 50 + newValue + (Utility.Random(50 + (Utility.RandomMinMax(0, 6) * 5)));
				if (newDurability > 100)
				{
					newDurability = 100;
 
				}
				if (item is BaseWeapon)
				{
					BaseWeapon weapon = (BaseWeapon)item;
					BaseRunicTool.ApplyAttributesTo(weapon, true, 0, initialLuck, newValue, newDurability);

				}
				if (item is BaseArmor)
				{
					BaseArmor armor = (BaseArmor)item;
					BaseRunicTool.ApplyAttributesTo(armor, true, 0, initialLuck, newValue, newDurability);

				}
				if (item is BaseJewel)
				{
					BaseRunicTool.ApplyAttributesTo((BaseJewel)item, true, 0, initialLuck, newValue, newDurability);

				}
				DropItem(item);
			}
		}

		public CraftsmansSatchel(Serial serial) : base(serial)
		{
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

	public class BagOfTrinkets : Bag
	{
		public override int LabelNumber
		{
			get { return 1072341; }
		}

		[Constructable]
		public BagOfTrinkets()
		{
			Hue = 2217;

			// Two to five jewelry pieces drop. Only BaseJewel results get attributes, and anything
			// else goes in as it is.
			for (int i = 0; i < Utility.RandomMinMax(2, 5); i++)
			{
				Item item = Loot.RandomJewelry();
				// This gives 3..6, and a 6 is clamped to 5.
				int initialLuck = 1 + (Utility.RandomMinMax(2, 5));
				if (initialLuck < 1) initialLuck = 1;
				if (initialLuck > 5) initialLuck = 5;
				int newValue = (30 + (Utility.Random(Utility.RandomMinMax(3, 6) * 5)));
				// The floor is 30 + 30 = 60, and the top is 30 + 59 + 79 = 168 before the cap.
				int newDurability = 30 + newValue + (Utility.Random(50 + (Utility.RandomMinMax(3, 6) * 5)));
				if (newDurability > 100)
				{
					newDurability = 100;
 
				}
				if (item is BaseJewel)
				{
					BaseRunicTool.ApplyAttributesTo((BaseJewel)item, true, 0, initialLuck, newValue, newDurability);

				}
				DropItem(item);
			}

			// One to three gems drop, each an even one-in-eight pick among the eight kinds.
			for (int i = 0; i < Utility.RandomMinMax(1, 3); i++)
			{
				switch (Utility.Random(8))
				{
					case 0: DropItem(new BlueDiamond(1, 2)); break;
					case 1: DropItem(new DarkSapphire(1, 2)); break;
					case 2: DropItem(new WhitePearl(1, 2)); break;
					case 3: DropItem(new FireRuby(1, 2)); break;
					case 4: DropItem(new PerfectEmerald(1, 2)); break;
					case 5: DropItem(new EcruCitrine(1, 2)); break;
					case 6: DropItem(new BrilliantAmber(1, 2)); break;
					case 7: DropItem(new Turquoise(1, 2)); break;
				}
			}

			// The gold comes last and is the largest pair in this file, 2000 and 3000.
			DropItem(new Gold(2000, 3000));
		}

		public BagOfTrinkets(Serial serial) : base(serial)
		{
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
