/*
 * Defines a tamable wyrm with strong melee and high resistances. It always uses InfectiousStrike,
 * takes three control slots and yields meat, horned hides and yellow scales when carved. Its loot
 * mixes two FilthyRich packs, an Average pack and a random number of gem packs. On load under AOS
 * rules, an old body value is changed to the current one.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
        [CorpseName("a sand wyrm corpse")]
	public class SandWyrm : BaseCreature
	{
            public override WeaponAbility GetWeaponAbility()
            {
                return WeaponAbility.InfectiousStrike;
            }
                
            [Constructable]
            public SandWyrm()
                : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.20, 0.40 )
		{
			Body = 180;
			Name = "a sand wyrm";
                    Hue = 2413;
                    BaseSoundID = 362;



            SetStr(1121, 1160);
            SetDex(101, 130);
            SetInt(386, 425);

            SetHits(433, 656);
            SetDamage(19, 22);

            SetDamageType(ResistanceType.Physical, 80);
            SetDamageType(ResistanceType.Fire, 20);

            SetResistance(ResistanceType.Physical, 55, 70);
            SetResistance(ResistanceType.Fire, 65, 75);
            SetResistance(ResistanceType.Cold, 10, 20);
            SetResistance(ResistanceType.Poison, 65, 80);
            SetResistance(ResistanceType.Energy, 10, 50);

            SetSkill(SkillName.Meditation, 99.1, 100.0);
            SetSkill(SkillName.Poisoning, 99.1, 100.0);
            SetSkill(SkillName.MagicResist, 99.1, 100.0);
            SetSkill(SkillName.Tactics, 97.6, 100.0);
            // Wrestling is fixed at 120; the other skills roll in narrow high ranges.
            SetSkill(SkillName.Wrestling, 120.0);


			Fame = 18000;
			Karma = -18000;

                    VirtualArmor = 64;

                    // Taming needs 99.3 skill and three control slots.
                    Tamable = true;
                    ControlSlots = 3;
                    MinTameSkill = 99.3;

		}
        public override void GenerateLoot()
        {
            AddLoot(LootPack.FilthyRich, 2);
            AddLoot(LootPack.Average);
            // The gem pack count comes from Utility.Random(7, 10) and is rolled each time loot is
            // generated.
            AddLoot(LootPack.Gems, Utility.Random(7, 10));
        }

            public override bool ReacquireOnMovement { get { return true; } }
            /// <summary>
            /// Uses treasure map level 4.
            /// </summary>
            public override int TreasureMapLevel{ get{ return 4; } }
            public override int Meat{ get{ return 13; } }
            /// <summary>
            /// Carving yields 13 meat, 22 horned hides and 15 yellow scales.
            /// </summary>
            public override int Hides{ get{ return 22; } }
            public override HideType HideType{ get{ return HideType.Horned; } }
            public override int Scales{ get{ return 15; } }
            public override Poison PoisonImmune { get { return Poison.Deadly; } }
            public override ScaleType ScaleType{ get{ return ScaleType.Yellow; } }
            public override FoodType FavoriteFood{ get{ return FoodType.Meat; } }
            public override bool CanAngerOnTame { get { return true; } }
        public SandWyrm(Serial serial) : base(serial)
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
			// Under AOS, a saved body of 49 becomes 180, the body the constructor sets.
			if ( Core.AOS && Body == 49 )
				Body = 180;
		}
	}
}
