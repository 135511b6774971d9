/*
 * Defines a turkey creature that splits on death. Each MadTurkey carries a Stage. When one dies
 * with Stage above 0, OnBeforeDeath spawns one to three weaker copies beside it, one Stage lower,
 * with stats scaled by 0.1 times the parent's Stage. A new turkey starts at Stage 5, so it leads
 * to five further generations. The last generation is at Stage 0 with factor 0.1, and it does not
 * split.
 */
using System;
using Server;
using Server.Gumps;
using Server.Items;
using Server.Network;

namespace Server.Mobiles
{
	[CorpseName( "the remains of a mad turkey" )]
	public class MadTurkey : BaseCreature
	{
		public override bool CantbeSupreme { get { return true; } }
		public override Items.WeaponAbility GetWeaponAbility() 
		{
			return Items.WeaponAbility.BleedAttack;
		}
		[Constructable]
		public MadTurkey() : this(1)
		{
		}
		/// <summary>
		/// Stage is serialized. Every new turkey starts at 5, whichever constructor is used, until
		/// OnBeforeDeath lowers it for children.
		/// </summary>
		public int Stage = 5;

		[Constructable]
		public MadTurkey(double factor) : base( AIType.AI_Super, FightMode.Closest , 10, 1, 0.2, 0.4 )
		{
			Name = "a Mad Turkey";
			Body = 30;
			BaseSoundID = 402;

			Hue = Utility.RandomMinMax( 1864, 1872 );

			// Stats scale linearly with factor. At 0.5: Str 400, Dex 1500, Hits 1500. Mana stays
			// fixed at 2500.
			SetStr( (int)(800*factor) );
			SetDex( (int)(3000*factor) );
			SetInt( (int)(300*factor) );

			SetHits( (int)(3000*factor) );
			SetMana( 2500 );

			SetDamage( 2, 6 );

			SetDamageType( ResistanceType.Physical, 0 );
			SetDamageType( ResistanceType.Poison, 100 );

			SetResistance( ResistanceType.Physical, 15, 80 );
			SetResistance( ResistanceType.Fire, 50, 80 );
			SetResistance( ResistanceType.Cold, 50, 80 );
			SetResistance( ResistanceType.Poison, 80, 100 );
			SetResistance( ResistanceType.Energy, 50, 80 );

			// Skills use double the factor. The default factor 1 gives 240 MagicResist, while a
			// child at 0.3 uses 0.6, giving 72.
			factor /= 0.5;
			SetSkill( SkillName.MagicResist, (int)(120*factor));
			SetSkill( SkillName.Tactics, (int)(120*factor));
			SetSkill( SkillName.Wrestling, (int)(150*factor));
			SetSkill( SkillName.Necromancy, (int)(120*factor));

			SetSkill( SkillName.SpiritSpeak, (int)(120*factor));
			SetSkill( SkillName.Poisoning, (int)(120*factor));
			SetSkill( SkillName.Magery, (int)(120*factor));
			SetSkill( SkillName.EvalInt, (int)(100*factor));

			Fame = 7500;
			Karma = -7500;

			VirtualArmor = 28;
		}




		public override bool OnBeforeDeath()
		{
			if( Stage <= 0 )
				return base.OnBeforeDeath();

			// Spawns 1 to 3 children within one step of this tile, 2 above this Z, on the same
			// team. For example, Stage 3 makes children with factor 0.3 and Stage 2.
			for( int i = 1+Utility.Random( 3 ); i > 0; i-- )
			{
				int xmod = X-1+Utility.Random( 3 );
				int ymod = Y-1+Utility.Random( 3 );

				MadTurkey spawn = new MadTurkey(0.1*Stage);
				spawn.Stage = Stage-1;
				spawn.MoveToWorld( new Point3D(xmod, ymod, this.Z+2), this.Map );
				spawn.Team = this.Team;

				Effects.SendLocationEffect( new Point3D(xmod, ymod, this.Z+2), this.Map, 0x3728, 13, 1, 1121, 4 );
			}

			return base.OnBeforeDeath();
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich, 5 );
			AddLoot( LootPack.SuperBoss, 3 );
		}

		public override int Meat{ get{ return 10; } }
		public override MeatType MeatType{ get{ return MeatType.Bird; } }
		public override int Feathers { get { return 100; } }

		public MadTurkey( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 ); // version

			// Stage follows the version number; Deserialize reads them back in this order.
			writer.Write( Stage );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();

			Stage = reader.ReadInt();
		}
	}
}
