/*
 * Defines a tamable beetle with high strength and intelligence, raised skill caps and strong
 * physical and fire resistance. It uses a fixed set of sound ids and drops two UltraRich loot
 * packs. It shares StoneBeetle's body and sounds, but it has a different hue, higher stats, caps
 * of 150 and fights the closest target.
 */
using Server;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a scydmaenidae corpse")]
	public class GoldenStoneBeetle : BaseCreature
	{
		[Constructable]
		public GoldenStoneBeetle() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.50, 0.70 )
		{
			Name = "a golden scydmaenidae";
			Body = 244;
			BaseSoundID = 0xE5;
                    Hue = 2216;

			SetStr( 1502, 1650 );
			SetDex( 25, 55 );
			SetInt( 2600, 3000 );

                    SetHits(1200, 1800);
			
			SetDamage( 16, 27 );
			
			SetDamageType( ResistanceType.Physical, 75 );
			SetDamageType( ResistanceType.Fire, 25 );

                    // Raises the caps to 150 for five skills; the Tactics and Wrestling values of
                    // 100 set below sit under them.
                    Skills[SkillName.Magery].Cap = 150.0;
                    Skills[SkillName.Meditation].Cap = 150.0;
                    Skills[SkillName.Wrestling].Cap = 150.0;
                    Skills[SkillName.EvalInt].Cap = 150.0;
                    Skills[SkillName.Tactics].Cap = 150.0;
                    SetSkill(SkillName.MagicResist, 100.0, 120.0);
                    SetSkill(SkillName.Tactics, 100.0);
                    SetSkill(SkillName.Wrestling, 100.0);


			SetResistance( ResistanceType.Physical, 85,99 );
			SetResistance( ResistanceType.Fire, 60, 90 );
			SetResistance( ResistanceType.Cold, 20, 30 );
                    SetResistance(ResistanceType.Poison, 20, 50);
			SetResistance( ResistanceType.Energy, 20, 40 );

			Fame = 50000;
			Karma = 10000;


			VirtualArmor = 70;

                    // Taming needs 116.6 skill and four control slots; 35 bones go in its pack.
                    Tamable = true;
                    ControlSlots = 4;
                    MinTameSkill = 116.6;
                    this.PackItem(new Bone(35));

		}
        public override int GetAngerSound()
        {
            return 0x21D;
        }

        public override int GetIdleSound()
        {
            return 0x21D;

        }

        public override int GetAttackSound()
        {
            return 0x162;
        }

        public override int GetHurtSound()
        {
            // The hurt sound is one above the base id 0x268.
            return 0x268 + 1;
        }

        public override int GetDeathSound()
        {
            return 0x2F4;
        }

      public override void GenerateLoot()
      {
          // Two UltraRich packs, against StoneBeetle's two FilthyRich.
          AddLoot(LootPack.UltraRich, 2);

      }

                public override FoodType FavoriteFood{ get{ return FoodType.FruitsAndVegies; } }
                /// <summary>
                /// Immune to bleeding and to poison up to Lethal.
                /// </summary>
                public override bool BleedImmune{ get{ return true; } }
                public override bool CanAngerOnTame { get { return true; } }
                public override bool StatLossAfterTame { get { return true; } }
                public override Poison PoisonImmune { get { return Poison.Lethal; } }
		public GoldenStoneBeetle( Serial serial ) : base( serial )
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
			
			// Version 0 only; the class saves no fields of its own.
			int version = reader.ReadInt();
		}
	}
}
