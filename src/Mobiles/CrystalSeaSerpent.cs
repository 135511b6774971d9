/*
 * Defines a sea serpent that moves only through water, fights with cold and energy melee and
 * breath, and carries a random reagent and a fish steak. Its carving properties yield meat, horned
 * hides and blue scales. Stats and hue are rolled in the constructor, the overrides tune breath,
 * carving and immunity to provoke and calm, and OnDeath adds a one-in-ten crystal drop to the
 * corpse.
 */
using System;
using Server.Items;
using Server.Misc;
using Server.Mobiles;
using Server.Targeting;

namespace Server.Mobiles
{
[CorpseName( "a crystal sea serpents corpse" )]
    public class CrystalSeaSerpent: BaseCreature
    {	
		[Constructable]
		public CrystalSeaSerpent() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a crystal sea serpent";
			Body = 150;
			BaseSoundID = 447;
			Hue = Utility.RandomList( 1150, 1151, 1153, 1154, 587 );

			SetStr( 312, 394 );
			SetDex( 108, 131 );
			SetInt( 117, 154 );

			SetHits( 261, 307 );
			SetStam( 108, 131 );
			SetMana( 117, 154 );

			SetDamage( 13, 26 );
			// Melee damage is 10 percent physical, 45 percent cold and 45 percent energy, for 100
			// in total.
			SetDamageType( ResistanceType.Physical, 10);
			SetDamageType( ResistanceType.Cold, 45);
			SetDamageType( ResistanceType.Energy, 45);

			SetResistance( ResistanceType.Physical, 59, 69);			
			// Fire resistance is fixed at 0 instead of being rolled within a range.
			SetResistance( ResistanceType.Fire, 0 );
			SetResistance( ResistanceType.Cold, 75, 88 );
			SetResistance( ResistanceType.Poison, 22, 29 );		
			SetResistance( ResistanceType.Energy, 69, 74 );	

			SetSkill( SkillName.MagicResist, 65.7, 74.2);
			SetSkill( SkillName.Tactics, 64.9, 67.9);
			SetSkill( SkillName.Wrestling, 66.1, 69.3);

			Fame = 6500;
			Karma = -6500;

			VirtualArmor = 30;

			// Together these two flags keep the serpent on water tiles.
			CanSwim = true;
			CantWalk = true;
				
			// There are even odds between four sulfurous ash and four black pearl.
			if ( Utility.RandomBool() )
				PackItem( new SulfurousAsh( 4 ) );
			else
				PackItem( new BlackPearl( 4 ) );

			PackItem( new RawFishSteak() );
		}

		public override void GenerateLoot()
        {
			AddLoot( LootPack.Meager, 2);
			AddLoot( LootPack.Average, 2 );
		}
			public override bool HasBreath{ get{ return true; } }
			/// <summary>
			/// The breath is split 50/50 between energy and cold, with no fire part.
			/// </summary>
			public override int BreathEnergyDamage{ get{ return 50; } } 
			public override int BreathColdDamage{ get{ return 50; } } 
			public override int BreathFireDamage{ get{ return 0; } }
			public override int BreathEffectHue{ get{ return 493; } } 
			public override double BreathDamageScalar{ get{ return 0.55; } }

			public override int TreasureMapLevel{ get{ return 3; } }
			public override int Meat{ get{ return 10; } }
			public override int Hides{ get{ return 10; } }
			public override HideType HideType{ get{ return HideType.Horned; } }
			public override int Scales{ get{ return 8; } }
			public override ScaleType ScaleType{ get{ return ScaleType.Blue; } }
		    public override bool Unprovokable{ get{ return true; } }
		    public override bool Uncalmable{ get{ return true; } }
			public override bool IsMLCreature{ get{ return true; } }
		public CrystalSeaSerpent(Serial serial) : base(serial)
		{
		}

override public void OnDeath( Container c )
		{
		// Random(10) is 0 in one case out of ten, so the crushed crystals appear in about ten
		// percent of deaths.
		if( Utility.Random( 10 ) == 0 )
				{
					Item reward;
				
				reward = new crushedcrystals();

					
				c.DropItem( reward );
				}
			base.OnDeath( c );
		}
		
		public override void Serialize(GenericWriter writer)
		{
			base.Serialize( writer );
			// Version 0, read back by Deserialize at the same position.
			writer.Write((int) 0);
		}
		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
    }
}
