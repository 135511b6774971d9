/*
 * Defines a tamable, poison-focused squirrel that draws a random weapon ability each time one is
 * requested, rolls a random hue, raises several per-skill caps and packs one poison potion. Its
 * melee hits apply lethal poison and it is immune to that level. Because loading goes through the
 * empty serial constructor, Deserialize reapplies the raised total skill cap.
 */
using System;
using Server.Items;
using Server.Targeting;


namespace Server.Mobiles
{
	[CorpseName( "a rabid squirrel corpse" )]
	[TypeAlias( "Server.Mobiles.rabidsquirrel" )]
	public class rabidsquirrel : BaseCreature
	{
		public override WeaponAbility GetWeaponAbility()
		{
			// Utility.Random(4) yields 0 to 3; values 0, 1 and 2 map to the three cases and 3
			// falls through to the final return, so bleed attack comes up 2 times in 4.
			switch ( Utility.Random( 4 ) )
			{
				case 0: return WeaponAbility.BleedAttack;
				case 1: return WeaponAbility.ParalyzingBlow;
				case 2: return WeaponAbility.MortalStrike;
			}

			return WeaponAbility.BleedAttack;
		}
				
		[Constructable]
		public rabidsquirrel() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.10, 0.16 )
		{
			Name = "a rabid squirrel";
            		Body = 0x116;
            		BaseSoundID = 0x188;

			// Utility.Random(16) yields 0 to 15, and each of those values picks one hue with a 1
			// in 16 chance.
			switch( Utility.Random( 16) )
			{
				case 0: Hue = 1; break;
				case 1: Hue = 1152; break; //cool
				case 2: Hue = 1155; break; 
				case 3: Hue = 1156; break;  //cool
				case 4: Hue = 1157; break;
				case 5: Hue = 1158; break;  //cool
				case 6: Hue = 1159; break; //cool
				case 7: Hue = 1160; break;
				case 8: Hue = 1161; break;
				case 9: Hue = 1162; break;
				case 10: Hue = 1165; break;
				case 11: Hue = 1166; break; //cool
				case 12: Hue = 1167; break;
				case 13: Hue = 1171; break;
			  	case 14: Hue = 1200; break;
			  	case 15: Hue = 1300; break;
			  	case 16: Hue = 1471; break;
			  	case 17: Hue = 1571; break;
			  	case 18: Hue = 2412; break; //cool
			}
			
			SetStr( 130, 150 );
			SetDex( 346, 565);
			SetInt( 226, 330 );
			SetHits( 52, 147 );
			SetMana( 230, 460 );
			SetDamage( 6, 10 );
			SetDamageType( ResistanceType.Physical, 20);
			SetDamageType( ResistanceType.Poison, 80);
			// The total skill cap is stored in tenths of a point, so 8000 means 800.0.
			SkillsCap = 8000;
			// Each of these caps is 100 plus 0 to 19, for example 100 + 7 = 107.
			Skills[SkillName.Wrestling].Cap = 100 + Utility.Random(20);
			Skills[SkillName.Tactics].Cap = 100 + Utility.Random(20);
			Skills[SkillName.Anatomy].Cap = 100 + Utility.Random(20);
			// Utility.Random(200) yields 0 to 199, so the Poisoning cap falls between 120 and 319.
			Skills[SkillName.Poisoning].Cap = 120 + Utility.Random(200);
			Skills[SkillName.EvalInt].Cap = 100 + Utility.Random(20);
			SetResistance( ResistanceType.Physical, 20, 40 );
			SetResistance( ResistanceType.Fire, 20, 40 );
			SetResistance(ResistanceType.Cold, 70, 60 );
			SetResistance(ResistanceType.Poison, 70, 150 );
			SetResistance(ResistanceType.Energy, 70, 60 );
			SetSkill( SkillName.MagicResist, 85.1, 90.0 );
			SetSkill( SkillName.Tactics, 69.3, 94.0 );
			SetSkill( SkillName.Wrestling, 79.3, 94.0 );
			SetSkill( SkillName.Magery, 5.0, 15.0 );
			SetSkill( SkillName.EvalInt, 10.0, 50.0 );
			SetSkill( SkillName.Poisoning, 90.3, 144.0 );
			Fame = 7000;
			Karma = -150;
			VirtualArmor = 18;

			// Utility.Random(5) yields 0 to 4, so the deadly potion is packed 1 time in 5 and the
			// greater potion otherwise.
			if( Utility.Random(5) == 3)
				PackItem( new Server.Items.DeadlyPoisonPotion() );
			else
				PackItem( new Server.Items.GreaterPoisonPotion() );

				Tamable = true;
				ControlSlots = 2;
				MinTameSkill = 94.6;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich, 3 );
			AddLoot( LootPack.Gems, 7 );
		}

		/// <summary>
		/// Melee hits apply lethal poison, the same level given as PoisonImmune below.
		/// </summary>
		public override Poison HitPoison{ get{ return Poison.Lethal; } }

		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }

		public override int SuperAI_DelayMax { get { return 1; } }

		public override int SuperAI_Intensity { get { return 140; } }

		public override int Meat{ get{ return 2; } }
		public override int Hides{ get { return 6; } }
		public override FoodType FavoriteFood{ get{ return FoodType.Meat | FoodType.FruitsAndVegies | FoodType.Fish | FoodType.Eggs; } }

		public rabidsquirrel( Serial serial ) : base( serial )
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
		// The serial constructor used on load does not set SkillsCap, so it is reapplied here
		// after the version is read.
		SkillsCap = 8000;
		}
	}
}
