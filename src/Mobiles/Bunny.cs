/*
 * Defines a small, untamable animal creature with fixed low stats, one of four random hues and its
 * own combat sounds.
 */
using Server.Items;

namespace Server.Mobiles
{
	[CorpseName( "a bunny corpse" )]
	public class Bunny : BaseCreature
	{
		/// <summary>
		/// Animal AI with FightMode.Aggressor; the numbers are perception range 10, fight range 1,
		/// and active and passive speeds of 0.2 and 0.4.
		/// </summary>
		[Constructable]
		public Bunny() : base( AIType.AI_Animal, FightMode.Aggressor, 10, 1, 0.2, 0.4 )
		{
			Name = "a bunny";
			Body = 0xCD;
			Hue  = Utility.RandomList( 1150, 1153, 1190, 1192 );

			SetStr( 15 );
			SetDex( 25 );
			SetInt( 5 );

			SetHits( 9 );
			SetMana( 0 );

			SetDamage(1, 2);

			SetDamageType(ResistanceType.Physical, 100);

			// Physical resistance is rolled between 2 and 5; damage is 1 to 2 and entirely
			// physical.
			SetResistance(ResistanceType.Physical, 2, 5);

			SetSkill( SkillName.Tactics, 5.0 );
			SetSkill( SkillName.Wrestling, 5.0 );
			SetSkill( SkillName.MagicResist, 5.0 );
			Fame = 150;
			Karma = 0;

			VirtualArmor = 4;

			Tamable = false;
		}

		/// <summary>
		/// Carving yields one meat and one hide.
		/// </summary>
		public override int Meat{ get{ return 1; } }
		public override int Hides{ get{ return 1; } }
		public override FoodType FavoriteFood{ get{ return FoodType.FruitsAndVegies; } }

		public Bunny( Serial serial ) : base( serial )
		{
		}

		public override int GetAttackSound()
		{
			return 0xC9;
		}

		public override int GetHurtSound()
		{
			return 0xCA;
		}

		public override int GetDeathSound()
		{
			return 0xCB;
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Only a version number follows the base data.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
