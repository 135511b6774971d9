/*
 * Defines a spellcasting crystal daemon with high mana and magery, cold and energy melee, and
 * immunity to deadly poison and to bard abilities. It reports Concussion Blow as its weapon
 * ability. The constructor rolls stats and hue within fixed ranges, GenerateLoot sets its loot
 * packs, and OnDeath gives a one-in-ten chance of an extra crystal item in the corpse.
 */
using System;
using Server.Items;
using Server.Misc;
using Server.Mobiles;
using Server.Targeting;

namespace Server.Mobiles
{
[CorpseName( "a crystal daemon corpse" )]
    public class PrismCrystalDaemon: BaseCreature
    {
        /// <summary>
        /// Always returns the same ability, whatever the daemon holds.
        /// </summary>
        public override Items.WeaponAbility GetWeaponAbility()
		{
				return Items.WeaponAbility.ConcussionBlow;

		}
		[Constructable]
		public PrismCrystalDaemon() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a crystal daemon";
			Body = 784;
			Hue = Utility.RandomList( 1150, 1151, 1153, 1154, 587 );
				BaseSoundID = 1149;

			SetStr( 142, 190 );
			SetDex( 128, 145 );
			SetInt( 801, 850 );

			SetHits( 302, 315 );
			SetStam( 128, 145 );
			SetMana( 801, 850 );

			SetDamage( 24, 30 );
			// Melee is 40 percent cold and 60 percent energy; the 0 physical share adds nothing.
			SetDamageType( ResistanceType.Physical, 0);
			SetDamageType( ResistanceType.Cold, 40);
			SetDamageType( ResistanceType.Energy, 60);
			
			SetResistance( ResistanceType.Physical, 20, 35);			
			SetResistance( ResistanceType.Fire, 6, 18 );
			SetResistance( ResistanceType.Cold, 70, 80 );
			SetResistance( ResistanceType.Poison, 31, 40 );		
			SetResistance( ResistanceType.Energy, 65, 74 );	

			SetSkill( SkillName.MagicResist, 100.6, 108.4);
			SetSkill( SkillName.Tactics, 71.2, 79.6);
			SetSkill( SkillName.Wrestling, 63.1, 80.0);
			SetSkill( SkillName.Magery, 120.9, 128.5);
			SetSkill( SkillName.EvalInt, 101.5, 108.7);
			SetSkill( SkillName.Meditation, 100.2, 109.1);
			
			Fame = 8000;
			Karma = -10000;

			VirtualArmor = 55;
		}

        public override void GenerateLoot()
        {
        AddLoot( LootPack.Rich, 2 ); 
        AddLoot( LootPack.Average, 2 );
		}
		public override void OnDeath( Container c )
		{
		// Ten percent drop chance: only a roll of 0 out of 0 to 9 adds the scattered crystals, and
		// it does so before the base death handling runs.
		if( Utility.Random( 10 ) == 0 )
				{
					Item reward;
			
				reward = new scatteredcrystals();

					
				c.DropItem( reward );
				}
			base.OnDeath( c );
		}

        public override Poison PoisonImmune { get { return Poison.Deadly; } }
        public override bool IsMLCreature{ get{ return true; } }
		public override bool BardImmune{ get{ return true; } }
		
		public PrismCrystalDaemon(Serial serial) : base(serial)
		{
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize( writer );
			writer.Write((int) 0);
		}
		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
    }
}
