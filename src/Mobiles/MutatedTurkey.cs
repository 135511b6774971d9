/*
 * Defines a turkey boss that splits when it dies. Its stats scale with the constructor's factor.
 * Before dying it may pack a poison keg, and while Stage is above zero it spawns one to three
 * weaker turkeys nearby. Each spawn gets factor 0.1*Stage and Stage minus one, so the splitting
 * stops at Stage 0. Stage is saved with the creature.
 */
using System;
using Server;
using Server.Items;
using Server.Targets;
using Server.Misc;
using Server.Network;
using Server.ContextMenus;

namespace Server.Mobiles
{
	[CorpseName( "a Mutated Turkey corpse" )]
	public class MutatedTurkey: BaseCreature
	{
		/// <summary>
		/// Counts how many more generations may split. The parameterless constructor starts it at
		/// 5.
		/// </summary>
		public int Stage = 5;

		[Constructable]
		public MutatedTurkey() : this( 1.0 )
		{
		}

		[Constructable]
		public MutatedTurkey( double factor ) : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a Mutated Turkey";
			Body = 30;
			BaseSoundID = 471;
			Hue = 1167;

			// Factor 1.0 gives 1000 Str and 5000 Hits, and a 0.5 child gets 500 and 2500. Mana
			// stays at 2500 whatever the factor.
			SetStr( (int) (1000*factor) );
			SetDex( (int) (5000*factor) );
			SetInt( (int) (500*factor) );
			SetHits( (int) (5000*factor) );
			SetMana( 2500 );

			SetDamage( 2, 6 );
            
            SetDamageType( ResistanceType.Physical,  0 );
            SetDamageType( ResistanceType.Poison,  100 );

            SetResistance( ResistanceType.Physical, 15,  80 );
            SetResistance( ResistanceType.Fire, 50,  80 );
            SetResistance( ResistanceType.Cold, 50,  80 );
            SetResistance( ResistanceType.Poison, 80,  100 );
            SetResistance( ResistanceType.Energy, 50,  80 );

			// Factor is doubled before skills are set. So 1.0 gives MagicResist 240, and 0.5 gives
			// 120.
			factor/=0.5;
			SetSkill( SkillName.MagicResist, (int) (120.0*factor) );
			SetSkill( SkillName.Tactics, (int) (120.0*factor) );
			SetSkill( SkillName.Wrestling, (int) (150.0*factor) );
			SetSkill( SkillName.Necromancy, (int)(120.0*factor) );
			SetSkill( SkillName.SpiritSpeak, (int)(120.0*factor) );
			SetSkill( SkillName.Poisoning, (int)(120.0*factor) );
			SetSkill( SkillName.Magery, (int)(120.0*factor) );
			SetSkill( SkillName.EvalInt, (int)(100.0*factor) );

			Fame = 7500;
			Karma = -7500;

			VirtualArmor = 28;
		}

		public override bool OnBeforeDeath()
		{
			// 17% for Greater poison. Failing that, a second independent 8% roll gives Deadly,
			// about 6.6% overall. Held is 0 to 29.
			if ( Utility.RandomDouble() < 0.17 )
			{
				PotionKeg toGive = new PotionKeg();
				toGive.Type = PotionEffect.PoisonGreater;
				toGive.Held = Utility.Random(30);
				PackItem ( toGive );
			}
			else if ( Utility.RandomDouble() < 0.08 )
			{
				PotionKeg toGive = new PotionKeg();
				toGive.Type = PotionEffect.PoisonDeadly;
				toGive.Held = Utility.Random(30);
				PackItem ( toGive );
			}

			if ( Stage > 0 )
			{
				// Spawns 1 to 3 turkeys.
				for ( int i = 1 + Utility.Random(3); i > 0; i-- )
				{
					// Each offset is -1, 0 or +1, so spawns land within one tile of the corpse,
					// two units higher.
					int xo = X - 1 + Utility.Random(3);
					int yo = Y - 1 + Utility.Random(3);

					// A Stage 5 parent spawns factor 0.5 children at Stage 4. A Stage 1 parent
					// spawns factor 0.1 children at Stage 0, and those never split.
					MutatedTurkey spawn = new MutatedTurkey(0.1*Stage);
					spawn.Stage = this.Stage - 1;
					spawn.MoveToWorld( new Point3D( xo, yo, this.Z+2 ), this.Map );
					spawn.Team = this.Team;
					Effects.SendLocationEffect( new Point3D( xo, yo, this.Z+2 ), this.Map, 14120, 13, 1, 0x461, 4 );
				}
			}

			return base.OnBeforeDeath();
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich, 7 );
			AddLoot( LootPack.SuperBoss, 3 );
		}

		public override int Meat{ get{ return 10; } }
		public override MeatType MeatType{ get{ return MeatType.Bird; } }
		public override int Feathers{ get{ return 100; } }

		public MutatedTurkey( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
            // Stage follows the version, and Deserialize reads it back in the same order.
            writer.Write(Stage);
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
            Stage = reader.ReadInt();
		}
	}
}
