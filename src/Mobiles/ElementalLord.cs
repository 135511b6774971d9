/*
 * Boss creature on basedemitel with high stats, evenly split damage types and a fixed bow; on
 * death it passes four artifact types to GiveArtifact. Its loot adds fixed packs, eight ore stacks
 * of growing size, and independent rare runic hammer rolls whose odds shrink as the resource
 * rises. Bard immunity versus provoke and calm resistance switch on Core.SE.
 */
using System;
using Server.Items;
using Server.Targeting;
using Server.Network;

namespace Server.Mobiles
{
	[CorpseName( "the remains of an elemental lord" )]
	public class ElementalLord : basedemitel
	{
		public override WeaponAbility GetWeaponAbility()
		{
			// Random(6) gives 0 to 5; 0 falls to the final return, so CrushingBlow covers both 0
			// and 1.
			switch ( Utility.Random( 6 ) )
			{
				case 1: return WeaponAbility.CrushingBlow;
				case 2: return WeaponAbility.NerveStrike;
				case 3: return WeaponAbility.ParalyzingBlow;
				case 4: return WeaponAbility.DualWield;
				case 5: return WeaponAbility.TalonStrike;
				case 6: return WeaponAbility.WhirlwindAttack;
			}
			return WeaponAbility.CrushingBlow;
		}

		private static Type[] artys = new Type[]
		{
			typeof(SylphsDancingBlade), typeof(TheVoid), typeof(SalamandosSoul), typeof(SpiritOfTheStorms)
		};

		public override bool OnBeforeDeath()
		{
			GiveArtifact( artys );
			return base.OnBeforeDeath ();
		}

		[Constructable]
		public ElementalLord() : base(AIType.AI_Super, FightMode.Closest, 0.1, 0.2)
		{
			Name = "an elemental lord";
			Body = 102;
			
			this.BaseSoundID = 655;

			this.SetStr(1310, 1500);
			this.SetDex(260, 450);
			this.SetInt(3010, 3500);

			this.SetHits(150000);
			this.SetMana(500000);

			this.SetDamage(10,40);

			this.SetDamageType(ResistanceType.Physical, 20);
			this.SetDamageType(ResistanceType.Fire, 20);
			this.SetDamageType(ResistanceType.Cold, 20);
			this.SetDamageType(ResistanceType.Poison, 20);
			this.SetDamageType(ResistanceType.Energy, 20);

			this.SetResistance(ResistanceType.Physical, 30, 75);
			this.SetResistance(ResistanceType.Fire, 65, 80);
			this.SetResistance(ResistanceType.Cold, 65, 80);
			this.SetResistance(ResistanceType.Poison, 65, 70);
			this.SetResistance(ResistanceType.Energy, 65, 70);

			this.SetSkill(SkillName.MagicResist, 100.1, 115.0);
			this.SetSkill(SkillName.Tactics, 120.0, 140.0);
			this.SetSkill(SkillName.Wrestling, 100.0, 120.0);
			this.SetSkill(SkillName.Magery, 115.0, 120.0);
			this.SetSkill(SkillName.EvalInt, 115.0, 120.0);
			this.SetSkill(SkillName.Meditation, 80.1, 120.0);
			this.SetSkill(SkillName.Archery, 90.0, 120.0);

			this.Fame = 105000;
			this.Karma = -55000;

			// The bow allows spell channeling, cannot be moved, reaches 40 tiles and has weapon
			// speed lowered by 50.
			Bow bow = new Bow();
			bow.Attributes.SpellChanneling = 1;
			bow.MaxDamage = 30;
			bow.Movable = false;
			bow.MaxRange = 40;
			bow.Attributes.WeaponSpeed = -50;
			
			AddItem(bow);
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.SuperBoss, 4 );
			AddLoot(LootPack.HighScrolls, Utility.RandomMinMax(6, 12));
			AddLoot( LootPack.Potions, 2 );
			// Each stack is a random base plus a floor, e.g. 25 to 49 dull copper ore.
			PackItem(new DullCopperOre(Utility.Random(25) + 25));
			PackItem(new CopperOre(Utility.Random(40) + 25));
			PackItem(new GoldOre(Utility.Random(50) + 25));
			PackItem(new VeriteOre(Utility.Random(60) + 25));
			PackItem(new AgapiteOre(Utility.Random(60) + 50));
			PackItem(new ValoriteOre(Utility.Random(80) + 50));
			PackItem(new BronzeOre(Utility.Random(80) + 100));
			PackItem(new ShadowIronOre(Utility.Random(100) + 100));
			
			// Every hammer roll is separate, so several can drop at once; odds run from 1 in 50
			// (dull copper) to 1 in 1000 (valorite).
			if (Utility.Random(50) == 1)
			PackItem(new RunicHammer(CraftResource.DullCopper, 100));
			
			if (Utility.Random(100) == 1)
			PackItem(new RunicHammer(CraftResource.ShadowIron, 90));
			
			if (Utility.Random(150) == 1)
			PackItem(new RunicHammer(CraftResource.Copper, 80));
			
			if (Utility.Random(250) == 1)
			PackItem(new RunicHammer(CraftResource.Bronze, 70));
			
			if (Utility.Random(400) == 1)
			PackItem(new RunicHammer(CraftResource.Gold, 60));
			
			if (Utility.Random(650) == 1)
			PackItem(new RunicHammer(CraftResource.Agapite, 50));
			
			if (Utility.Random(800) == 1)
			PackItem(new RunicHammer(CraftResource.Verite, 40));
			
			if (Utility.Random(1000) == 1)
			PackItem(new RunicHammer(CraftResource.Valorite, 30));
		}

		/// <summary>
		/// Only forwards to the base; no special reaction to damage.
		/// </summary>
		public override void OnDamage(int amount, Mobile attacker, bool willKill)
		{
			base.OnDamage(amount, attacker, willKill);
		}
				public override Poison PoisonImmune{ get{ return Poison.Lethal; } }

		/// <summary>
		/// Bard immune only before SE; from SE on it is instead unprovokable and uncalmable.
		/// </summary>
		public override bool BardImmune{ get{ return !Core.SE; } }
		public override bool Unprovokable{ get{ return Core.SE; } }
		public override bool Uncalmable{ get{ return Core.SE; } }
		
		public override double BonusPetDamageScalar{ get{ return 2.0; } }
				public ElementalLord(Serial serial) : base(serial)
		{
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);

			// Version 0; Deserialize reads it back after the base data.
			writer.Write((int) 0);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);

			int version = reader.ReadInt();
		}
	}
}
