/*
 * Defines a tamable jackal creature. The constructor rolls its hue, sets stats, skill caps,
 * resistances and an ornament, then overrides the movement speeds. The property overrides give its
 * carving yields, taming flags, food and pack instinct, and GenerateLoot adds three FilthyRich
 * packs.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a jackal corpse")]
	public class BlackJackal : BaseCreature
	{

		[Constructable]
		public BlackJackal() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.20, 0.40 )
		{
			Name = "a black jackal";
			Body = 225;
			BaseSoundID = 0xE5;
                    // Utility.Random(2) draws 0 or 1, giving hue 1107 or 1109.
                    switch ( Utility.Random( 2 ) )
                    {
                        case 0: Hue = 1107; break;
                        case 1: Hue = 1109; break;
                        case 2: Hue = 2406; break;
                    }

			SetStr( 1000,1200 );
			SetDex( 125,300 );
			SetInt( 300,480 ); 
			Mana = 400;

			// Sets a total skill cap of 800, with SpiritSpeak and Meditation capped at 200.
			// SpiritSpeak starts at 70–90, while Meditation is set right at the 200 cap.
			SkillsCap = 800;
			Skills[SkillName.SpiritSpeak].Cap = 200.0;
			Skills[SkillName.Meditation].Cap = 200;
			SetHits( 1200,1400);
			
			SetDamage( 11, 27 );
			
			SetDamageType( ResistanceType.Physical, 60 );
			SetDamageType( ResistanceType.Fire, 25 );
			SetDamageType( ResistanceType.Cold, 15 );
			
			SetResistance( ResistanceType.Physical, 45,55 );
			SetResistance( ResistanceType.Fire, 40, 60 );
			SetResistance( ResistanceType.Cold, 20, 40 );
			SetResistance( ResistanceType.Poison, 40, 70 );
			SetResistance( ResistanceType.Energy, 80, 90 );

			SetSkill( SkillName.Tactics, 100.0 );
			SetSkill( SkillName.Wrestling, 70.0, 90.0 );
			SetSkill( SkillName.Necromancy,70.0,100.0);
			SetSkill( SkillName.SpiritSpeak, 70.0, 90.0 );
			SetSkill( SkillName.Meditation, 200.0 );

			OrnamentOfTheMagician OOTMage= new OrnamentOfTheMagician();
			// Fixed in place so it can't be moved off the creature.
			OOTMage.Movable= false;
			AddItem( OOTMage );

			// All three speeds are the same 0.11, so its pace doesn't change between idle and
			// fighting.
			ActiveSpeed = 0.11;
			CurrentSpeed = 0.11; 
			PassiveSpeed = 0.11;
 
			Fame = 15000;
			Karma = -15000;
			
			VirtualArmor = 70;

                    // Taming needs 115.5 skill and four control slots; five bones go in its pack.
                    Tamable = true;
                    ControlSlots = 4;
                    MinTameSkill = 115.5;
                    this.PackItem(new Bone(5));


		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich, 3 );
		}

                public override int Meat{ get{ return 2; } }
                public override bool ReacquireOnMovement{ get{ return true; } }
                public override FoodType FavoriteFood{ get{ return FoodType.Meat; } }
                public override HideType HideType{ get{ return HideType.Barbed; } }
                /// <summary>
                /// Carving yields are 2 meat, 12 barbed hides and 8 black scales.
                /// </summary>
                public override int Hides{ get{ return 12; } }
                public override int Scales{ get{ return 8; } }
                public override bool StatLossAfterTame { get { return true; } }
                public override ScaleType ScaleType{ get{ return ScaleType.Black; } }
                public override bool CanAngerOnTame { get { return true; } }
                public override PackInstinct PackInstinct{ get{ return PackInstinct.Canine; } }

		public BlackJackal( Serial serial ) : base( serial )
		{
		}
		
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			
			// Writes version 0; Deserialize reads this one int back, so both must change together.
			writer.Write( (int) 0 );
		}
		
		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			
			int version = reader.ReadInt();
		}
	}
}
