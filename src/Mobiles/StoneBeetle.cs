/*
 * Defines a tamable beetle that fights only mobiles attacking it. It has fixed low Dex, high Int,
 * raised skill caps and strong physical and fire resistance. It shares body 244 and the sound ids
 * of GoldenStoneBeetle, but it has lower stats, caps of 120 and FilthyRich loot.
 */
using Server;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a scydmaenidae corpse")]
	public class StoneBeetle : BaseCreature
	{
		[Constructable]
		public StoneBeetle() : base( AIType.AI_Super, FightMode.Aggressor, 10, 1, 0.50, 0.70 )
		{
			Name = "a giant scydmaenidae";
			Body = 244;
			BaseSoundID = 0xE5;
			Hue = 2101;	

			SetStr( 1502, 1650 );
			// Dex is fixed at 25 and Int at 1200, since both bounds of each match.
			SetDex( 25, 25 );
			SetInt( 1200, 1200 );
			
			SetHits( 550, 600 );
			
			SetDamage( 11, 17 );
			
			SetDamageType( ResistanceType.Physical, 85 );
			SetDamageType( ResistanceType.Fire, 15 );

                    // Raises the caps to 120 for four skills.
                    Skills[SkillName.Magery].Cap = 120.0;
                    Skills[SkillName.Meditation].Cap = 120.0;
                    Skills[SkillName.Wrestling].Cap = 120.0;
                    Skills[SkillName.EvalInt].Cap = 120.0;



			SetResistance( ResistanceType.Physical, 85,99 );
			SetResistance( ResistanceType.Fire, 60, 90 );
			SetResistance( ResistanceType.Cold, 20, 30 );
                    SetResistance(ResistanceType.Poison, 20, 50);
			SetResistance( ResistanceType.Energy, 10, 20 );

			Fame = 25400;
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
            // The hurt sound is one above 0x268.
            return 0x268 + 1;
        }

        public override int GetDeathSound()
        {
            return 0x2F4;
        }

      public override void GenerateLoot()
      {
          AddLoot(LootPack.FilthyRich, 2);

      }

                public override FoodType FavoriteFood{ get{ return FoodType.FruitsAndVegies; } }
                /// <summary>
                /// Canine pack instinct, the same as BlackJackal.
                /// </summary>
                public override PackInstinct PackInstinct{ get{ return PackInstinct.Canine; } }


                public override bool BleedImmune{ get{ return true; } }
                public override bool StatLossAfterTame { get { return true; } }
                public override Poison PoisonImmune { get { return Poison.Lethal; } }
		public StoneBeetle( Serial serial ) : base( serial )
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
			
			// Version 0; adding saved fields later means raising the number written in Serialize
			// and branching on it here.
			int version = reader.ReadInt();
		}
	}
}
