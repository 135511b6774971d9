/*
 * Fire creature with one of two bodies whose scale type follows the body, carrying ash and
 * reagents. When an attacker within 20 tiles damages it, 1 in 20 damage events fill a disc around
 * the attacker with short-lived fire columns that it owns, then warn the attacker with a message
 * and sound.
 */
using System;
using Server.Items;
using Server.Targeting;
using Server.Network;
using Server.Mobiles;
using Server.Engines.Quests;
using Server.Misc;
using Server.Spells;

namespace Server.Mobiles
{
	[CorpseName( "a humus minion corpse" )]
	public class humusminion : BaseCreature
	{
		[Constructable]
		public humusminion() : base(AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4)
		{
			this.Name = "a humus minion";
			// Body 60 or 61; ScaleType below returns yellow for 60 and red otherwise.
			this.Body = Utility.RandomList(new int[]{ 60, 61});
			this.BaseSoundID = 362;
			this.Hue = 1161;

			this.SetStr(541, 560);
			this.SetDex(146, 182);
			this.SetInt(301, 540);

			this.SetHits(541, 658);
			this.SetDamage(13, 19);

			this.SetDamageType(ResistanceType.Physical, 0);
			this.SetDamageType(ResistanceType.Fire, 100);

			this.SetResistance(ResistanceType.Physical, 60, 80);
			this.SetResistance(ResistanceType.Fire, 100, 120);
			this.SetResistance(ResistanceType.Cold, 0, 10);
			this.SetResistance(ResistanceType.Poison, 50, 70);
			this.SetResistance(ResistanceType.Energy, 30, 50);

			this.SetSkill(SkillName.EvalInt, 60.0, 90.0);
			this.SetSkill(SkillName.Magery, 70.0, 90.0);
			this.SetSkill(SkillName.Meditation, 60.0, 90.0);
			this.SetSkill(SkillName.MagicResist, 50.0, 90.0);
			this.SetSkill(SkillName.Tactics, 60.0, 90.0);
			this.SetSkill(SkillName.Wrestling, 60.0, 90.0);

			this.Fame = 19000;
			this.Karma = -7000;
			this.VirtualArmor = 46;

			PackItem( new SulfurousAsh( Utility.Random( 8, 30 ) ) ); 
			PackReg( 3 );
		}

		public override void GenerateLoot()
		{
			AddLoot(LootPack.UltraRich);
			AddLoot(LootPack.MedScrolls, 5);
		}

		public override bool ReacquireOnMovement{ get{ return true; } }
		public override bool HasBreath{ get{ return true; } }
		public override int TreasureMapLevel{ get{ return 4; } }
		public override int Meat{ get{ return 10; } }
		public override int Hides{ get{ return 24; } }
		public override HideType HideType{ get{ return HideType.Horned; } }
		public override int Scales{ get{ return 5; } }
		public override ScaleType ScaleType{ get{ return (Body == 60 ? ScaleType.Yellow : ScaleType.Red); } }
		public override FoodType FavoriteFood{ get{ return FoodType.Meat | FoodType.Fish; } }
		
		public humusminion(Serial serial) : base(serial)
		{
		}
		
		public override void OnDamage(int amount, Mobile attacker, bool willKill)
		{
			
			base.OnDamage(amount, attacker, willKill);
			if (attacker == null)
			return;
			
			// 1 in 20 chance per damage event.
			if (Utility.Random( 20 ) == 15)
			{
				if (!attacker.InRange( this, 20 ))
				return;
				Map map = attacker.Map;
				
			if (map == null)
				return;
				
				int centerX = attacker.X, centerY = attacker.Y;

			// Radius 3 to 6 tiles around the attacker.
			int radius = 3 + Utility.Random( 4 );
		
		for (int x = -radius; x <= radius; ++x)
			{
				for (int y = -radius; y <= radius; ++y)
				{
					// Keeps only points inside the circle: with radius 3, offset (2,2) at 2.83
					// stays and (3,1) at 3.16 is skipped.
					double dist = Math.Sqrt(x * x + y * y);

					if (dist > radius)
						continue;

					int xMod = centerX + x;
					int yMod = centerY + y;

					// The column's height comes from the land tile alone.
					LandTile tile = map.Tiles.GetLandTile(xMod, yMod);
					Point3D loc = new Point3D(xMod, yMod, tile.Z);
					// Tiles where a multi is detected at z -5 get no column.
					if (SpellHelper.CheckMulti(new Point3D(xMod,yMod,-5), map))
						continue;

						// Each column lasts 5 to 14 seconds and deals 10 to 35 fire per tick,
						// credited to the minion.
						Item item = new tempfirecollumn( this, TimeSpan.FromSeconds(Utility.Random(10)+5), 10, 35);
						item.MoveToWorld(loc, map);
					}
				}
			// Sent whenever the burst fires, even if every tile was skipped.
			attacker.SendMessage( "You become engulfed in flames!" );
					attacker.PlaySound( 0x348 );
			}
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
