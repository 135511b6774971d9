/*
 * Defines a tamable, very fast bat that deals cold damage, uses paralyzing blow as its weapon
 * ability and adds a cold burst on every landed melee hit. Its constructor fixes stamina at 700
 * and cold resistance at 120 and equips a BatWing item. Saving stores only a version number of 0.
 */
using Server.Items;
using Server.ContextMenus;
using Server.Misc;
using Server.Network;
using Server.Mobiles;

namespace Server.Mobiles
{
	[CorpseName( "a frost bat corpse" )]
	public class FrostBat : BaseCreature
	{
		public override WeaponAbility GetWeaponAbility()
		{
			return WeaponAbility.ParalyzingBlow;
		}


		[Constructable]
		public FrostBat() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a frost bat";
			Body = 317;
			Hue = 0x482;
			BaseSoundID = 0x270;

			SetStr( 200, 270);
			SetDex( 500, 700 );
			SetInt( 40, 50 );

			SetHits( 90, 130 );
			SetStam( 700 );

			SetDamage( 5, 10 );

			// A physical share of 0 and a cold share of 100 make all normal melee damage cold.
			SetDamageType( ResistanceType.Physical, 0 );
			SetDamageType( ResistanceType.Cold, 100 );

			SetResistance( ResistanceType.Physical, 20, 35 );
			SetResistance( ResistanceType.Fire, 10, 15 );
			SetResistance( ResistanceType.Cold, 120, 120 );
			SetResistance( ResistanceType.Poison, 10, 15 );
			SetResistance( ResistanceType.Energy, 10, 15 );

			SetSkill( SkillName.Wrestling, 110.0, 120.0 );
			SetSkill( SkillName.Tactics, 50.0 );


			Tamable = true;
			ControlSlots = 1;
			MinTameSkill = 18.9;
			Fame = 2000;
			Karma = -2000;
			
			AddItem( new BatWing( 2 ) );
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Average, 2 );
			AddLoot( LootPack.Gems );
		}

		public override void OnGaveMeleeAttack( Mobile defender )
		{
			// Base handling runs first; the extra 5 to 10 damage is then rolled separately from
			// the normal hit.
			base.OnGaveMeleeAttack( defender );
			
			int damage = Utility.RandomMinMax( 5, 10 );
			
			defender.FixedParticles( 0x374A, 10, 30, 5013, 0x481, 2, EffectLayer.Waist );
			defender.PlaySound( 252 );
			// The percentages 0, 0, 100, 0, 0 make the extra hit pure cold damage, shown with a
			// particle effect and sound.
			AOS.Damage( defender, this, damage, 0, 0, 100, 0, 0 );
		}

		public override int Meat{ get{ return 2; } }
		public override FoodType FavoriteFood{ get{ return FoodType.Meat | FoodType.FruitsAndVegies; } }

		public FrostBat( Serial serial ) : base( serial )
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
		}
	}
}
