/*
 * Defines a short-lived summoned whirlwind. It is built with fixed stat and resistance ranges and
 * schedules its own deletion one minute after creation. Each time it lands a melee attack, it
 * deals a separate physical hit. It also deletes itself when loaded from a save, so none survive a
 * reload.
 */
using System;
using Server.Items;
using Server.Targeting;
using Server.Spells;
using Server.Spells.First;
using Server.Misc;
using Server.SkillHandlers;


namespace Server.Mobiles
{
	[CorpseName( "a pool of vapor" )]
	public class HelWhirlwind : BaseCreature
	{	private int RandomStat;
        public override bool BleedImmune { get { return true; } }
		public override bool DeleteCorpseOnDeath { get { return true; } }
		public override Poison PoisonImmune { get { return Poison.Lethal; } }
		public override bool BardImmune{ get{ return true; } }
        public override bool Unprovokable { get { return true; } }
        public override bool Uncalmable { get { return true; } }


		[Constructable]
		public HelWhirlwind(): base (AIType.AI_Melee, FightMode.Closest, 10, 1, 0.15, 0.18)
		{
		    this.Name = "whirlwind";
		    this.Body = (573);
		    this.Hue = 1150;
		    this.BaseSoundID = 263;


		    // The conditions are constants, so the rolled ranges are Str 426 to 515, Dex 46 to
		    // 185, Int 361 to 435 and Hits 50 to 100.
		    this.SetStr(true ? 426: 76,515);
		    this.SetDex(false ? 166: 46,185);
		    this.SetInt(true ? 361: 86,435);

		    this.SetHits(false ? 80: 50,100);

			// Base damage is 0; its damage comes from OnGaveMeleeAttack.
			this.SetDamage (0);
		    this.SetDamageType(ResistanceType.Physical, 0);
		    this.SetDamageType(ResistanceType.Fire, 0);
		    this.SetDamageType(ResistanceType.Cold, 0);
		    this.SetDamageType(ResistanceType.Poison, 0);
		    this.SetDamageType(ResistanceType.Energy, 0);

		    this.SetResistance(ResistanceType.Physical, 0, 200);
		    this.SetResistance(ResistanceType.Fire, 10,20);
		    this.SetResistance(ResistanceType.Cold, 0,200);
		    this.SetResistance(ResistanceType.Poison, 10,20);
		    this.SetResistance(ResistanceType.Energy, 0,200);

		    this.SetSkill(SkillName.Wrestling, 80.1, 95.0);
		    this.SetSkill(SkillName.Tactics, 80.1, 95.0);
		    this.SetSkill(SkillName.MagicResist, 80.2, 120.0);
		    this.SetSkill(SkillName.Anatomy, 90.1, 100.0);
		    this.SetSkill(SkillName.EvalInt, 85.2, 115.0);
		    this.SetSkill(SkillName.Magery, 200.0);
			// Schedules Delete to run one minute after construction.
			Timer.DelayCall( TimeSpan.FromMinutes(1.0), new TimerCallback( Delete ) );
		}

		public override void OnGaveMeleeAttack(Mobile defender)
		{
			// Deals 35 to 75 damage, giving 100 to the physical share and 0 to the other four
			// types.
			AOS.Damage (defender, this, Utility.RandomMinMax(35, 75), true, 100, 0,0,0,0);
		}

		public HelWhirlwind( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			Delete();
		}
	}
}
