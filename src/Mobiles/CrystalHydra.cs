/*
 * Defines a cold-focused hydra with a five-way breath attack and a one-in-ten chance of leaving an
 * extra crystal item in its corpse. The constructor randomizes stats, hue and a packed potion
 * within fixed ranges, and the breath properties tune the inherited breath attack. OnDeath adds
 * the rare drop before the base death handling runs.
 */
using System;
using Server.Items;
using Server.Misc;
using Server.Mobiles;
using Server.Targeting;

namespace Server.Mobiles
{
[CorpseName( "a crystal hydra corpse" )]
    public class CrystalHydra: BaseCreature
    {
		[Constructable]
		public CrystalHydra() : base( AIType.AI_Melee, FightMode.Closest, 10,  1, 0.15, 0.18 )
		{
			Name = "a Crystal Hydra";
			Body = 265;
			// One of five hue values is picked for each hydra, so they differ in colour.
			Hue = Utility.RandomList( 1150, 1151, 1153, 1154, 587 );
			BaseSoundID = 447;

			SetStr( 805, 830 );
			SetDex( 103, 113 );
			SetInt( 106, 115 );

			SetHits( 1486, 1500 );
			SetMana( 106, 115 );

			SetDamage( 11, 16 );
			// The melee damage shares total 100: 80 percent cold and 5 percent each for the other
			// four types.
			SetDamageType( ResistanceType.Poison, 5);
			SetDamageType( ResistanceType.Fire, 5);
			SetDamageType( ResistanceType.Cold, 80);
			SetDamageType( ResistanceType.Physical, 5);
			SetDamageType( ResistanceType.Energy, 5);
			
			SetResistance( ResistanceType.Physical, 68, 73);			
			SetResistance( ResistanceType.Fire, 20, 28 );
			SetResistance( ResistanceType.Cold, 80, 95 );
			SetResistance( ResistanceType.Poison, 36, 44 );		
			SetResistance( ResistanceType.Energy, 80, 99 );	
			
			SetSkill( SkillName.MagicResist, 85.8, 99.8 );
			SetSkill( SkillName.Tactics, 105.7, 108.4 );
			SetSkill( SkillName.Anatomy, 77.0, 78.6 );
			SetSkill( SkillName.Wrestling, 103.4, 117.5 );

			Fame = 19000;
			Karma = -3500;

			VirtualArmor = 18;
			PackItem( new GreaterPoisonPotion() );
		}

        public override void GenerateLoot()
        {
            AddLoot(LootPack.FilthyRich, 3);
		}
			public override bool HasBreath{ get{ return true; } }
			/// <summary>
			/// Breath damage is split evenly, 20 percent into each of the five types, which again
			/// totals 100.
			/// </summary>
			public override int BreathEnergyDamage{ get{ return 20; } } 
			public override int BreathColdDamage{ get{ return 20; } } 
			public override int BreathFireDamage{ get{ return 20; } } 
			public override int BreathPhysicalDamage{ get{ return 20; } } 
			public override int BreathPoisonDamage{ get{ return 20; } } 
			public override int BreathEffectHue{ get{ return 74; } } 
			public override int breathtargets{ get{ return 5 ; } } 
			public override double BreathDamageScalar{ get{ return 0.15; } }
			public override bool IsMLCreature{ get{ return true; } }
			
		public CrystalHydra(Serial serial) : base(serial)
		{
		}

		public override void OnDeath( Container c )
		{
		// Utility.Random(10) yields 0 to 9, so only a roll of 0 drops the crystals, in about one
		// death out of ten. The item is placed in the corpse container before base.OnDeath runs.
		if( Utility.Random( 10 ) == 0 )
				{
					Item reward;
			
				reward = new shatteredcrystals();

					
				c.DropItem( reward );
				}
			base.OnDeath( c );
		}
		
		public override void Serialize(GenericWriter writer)
		{
			base.Serialize( writer );
			// Version 0; Deserialize reads it back at the same position after the base data.
			writer.Write((int) 0);
		}
		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
    }
}
