/*
 * Fire boss on basedemitel that always counts as a murderer, ignores young protection and passes
 * three artifact types on death. While it has a combatant, each think has a 0.2% chance to scatter
 * up to 20 fire columns it owns around itself. Below 5000 hits, damage can spawn humusminion
 * helpers on its tile. Breath, hides, scales and poison immunity come from property overrides.
 */
using System;
using Server.Items;
using Server.Targeting;
using Server.Engines.Quests;
using Server.Network;
using Server.Spells;
using Server.Mobiles;
using Server.Misc;

namespace Server.Mobiles
{
	[CorpseName( "the remains of Humus" )]
	public class Humus : basedemitel
	{
		public override bool AlwaysMurderer{ get{ return true; } }

		private static Type[] artys = new Type[]
		{
			typeof(HelmOfRage), typeof(ClawOfHumus), typeof(NecklaceOfRage)
		};

		public override bool IgnoreYoungProtection{ get { return true; } }

		public override bool OnBeforeDeath()
		{
			GiveArtifact( artys );
			return base.OnBeforeDeath ();
		}

		[Constructable]
		public Humus() : base(AIType.AI_Super, FightMode.Closest, 0.2, 0.4)
		{
			Name = "Humus";
			Title = "The Guardian Of Fire";
			Hue = 1161;
			Body = 46;
			this.BaseSoundID = 362;

			this.SetStr(1096, 1185);
			this.SetDex(86, 175);
			this.SetInt(686, 775);

			this.SetHits(100000);
			this.SetMana(500000);

			this.SetDamage(29, 35);

			this.SetDamageType(ResistanceType.Fire, 80);
			this.SetDamageType(ResistanceType.Physical, 10);
			this.SetDamageType(ResistanceType.Energy, 10);

			this.SetResistance(ResistanceType.Physical, 65, 75);
			this.SetResistance(ResistanceType.Fire, 100, 100);
			this.SetResistance(ResistanceType.Cold, 0, 5);
			this.SetResistance(ResistanceType.Poison, 100, 100);
			this.SetResistance(ResistanceType.Energy, 40, 60);

			this.SetSkill(SkillName.EvalInt, 100.0);
			this.SetSkill(SkillName.Magery, 120.0);
			this.SetSkill(SkillName.Meditation, 100.0);
			this.SetSkill(SkillName.MagicResist, 100.0, 150.0);
			this.SetSkill(SkillName.Tactics, 120.0);
			this.SetSkill(SkillName.Wrestling, 120.0);
			this.Fame = 50500;
			this.Karma = -22500;
			this.VirtualArmor = 70;
			// 50% chance to carry a random talisman.
			if (0.5 > Utility.RandomDouble()) PackItem(new RandomTalisman());
		}

		public override void GenerateLoot()
		{
			AddLoot(LootPack.SuperBoss, 3);
			AddLoot(LootPack.Gems, 5);
		}
		
		public override void OnThink()
		{
			base.OnThink();
		// 0.2% chance per think, only while a combatant is set.
		if (this.Combatant != null && 0.002 >= Utility.RandomDouble())
			FlameAttack();
		}
		
		public override void OnDamage(int amount, Mobile attacker, bool willKill)
		{
			// 1 in 20 per damage event while under 5000 hits; the minion spawns before the base
			// damage handling runs.
			if ((this.Hits < 5000) && (Utility.Random( 20 ) == 10 ))
			{
			BaseCreature minion = new humusminion();
			// On the boss's own map, so a null attacker (poison, a field) spawns it too.
			Map map = this.Map;
			Point3D loc = new Point3D( X, Y, Z );
			minion.MoveToWorld(loc,map);
			}
			base.OnDamage(amount, attacker, willKill);
		}

		public override int GetIdleSound()
		{
			return 0x2D3;
		}

		public override int GetHurtSound()
		{
			return 0x2D1;
		}

		public override bool ReacquireOnMovement{ get{ return true; } }
		public override bool HasBreath{ get{ return true; } }
		public override int breathtargets{ get{ return 5; } }
		public override double BreathDamageScalar{ get{ return 0.003655; } }
		public override bool AutoDispel{ get{ return true; } }
		public override double BonusPetDamageScalar{ get{ return 3.0; } }
		public override HideType HideType{ get{ return HideType.Horned; } }
		public override int Hides{ get{ return 200; } }
		public override int Meat{ get{ return 52; } }
		public override int Scales{ get{ return 100; } }
		public override ScaleType ScaleType{ get{ return ScaleType.Red; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		public override int TreasureMapLevel{ get{ return 5; } }

			private void FlameAttack ()
			{
			
			Map map = this.Map;
			
			// Picks one of two sounds with equal odds.
			int random = Utility.Random(2);
			
			if (random == 1)
			PlaySound(0x345);
			else
			PlaySound(0x1DD);
			
			// Twenty placement attempts at random offsets of -8 to 8 on each axis; spots that fail
			// CanSpawnMobile get no column, so fewer than 20 may appear and two can land on the
			// same tile.
			for (int i = 0; i < 20; i++)
			{
				int col_x = X + Utility.RandomMinMax(-8, 8);
				int col_y = Y + Utility.RandomMinMax(-8, 8);
				int col_z = Z;

				if (map.CanSpawnMobile(new Point3D(col_x, col_y, col_z)))
				{
					Point3D p = new Point3D(col_x, col_y, col_z);
					// Owned by Humus, so the owner's ShouldHarm decides targets; each lasts 30
					// seconds and deals 134 to 168 fire per tick.
					Item item = new tempfirecollumn( this, TimeSpan.FromSeconds(30), 134, 168);
					item.MoveToWorld(p, map);
				}
			}
		}

		public Humus(Serial serial) : base(serial)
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
