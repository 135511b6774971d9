/*
 * Defines a hooded human spellcaster of either sex that fights with cold and fire melee damage. It
 * carries a staff and necromancy reagents, belongs to the FeyAndUndead opposition group and always
 * counts as a murderer. The constructor picks the sex and body together, rolls stats and skills
 * within wide ranges, and equips an immovable hood. The remaining overrides set loot, immunities
 * and the treasure map level.
 */
using Server;
using Server.Items;
using Server.Mobiles;

namespace Server.Mobiles
{
    [CorpseName( "a protector's corpse" )]
    public class Protector : BaseCreature
    {
        public override OppositionGroup OppositionGroup { get { return OppositionGroup.FeyAndUndead; } }

        [Constructable]
        public Protector() : base(AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4)
        {
            Name = "a protector";
            Hue = Utility.RandomSkinHue();

            // The assignment sets Female to a random value and the if tests that same value. A
            // female therefore gets body 401 and a male gets body 400.
            if ( this.Female = Utility.RandomBool() )
            {
            Body = 401;
            }
            else
            {
            Body = 400;
            }

            // Strength rolls anywhere from 3 to 110; the leading zero does not change the value in
            // C#.
            SetStr( 03, 110 );
            SetDex( 35, 55 );
            SetInt( 250, 305 );

            SetHits( 150, 183 );

            SetDamage( 4, 5 );
            // The damage shares total 100: 60 cold and 40 fire, with no physical part.
            SetDamageType(ResistanceType.Physical, 0 );
            SetDamageType(ResistanceType.Cold, 60 );
			SetDamageType(ResistanceType.Fire, 40 );

            SetResistance( ResistanceType.Physical, 50, 60 );
			SetResistance( ResistanceType.Cold, 60, 70 );
			SetResistance( ResistanceType.Fire, 80, 90 );
			SetResistance( ResistanceType.Poison, 50, 60 );
			SetResistance( ResistanceType.Energy, 50, 60 );

    		SetSkill( SkillName.EvalInt, 20.1, 110.0 );
    		SetSkill( SkillName.Wrestling, 20.1, 110.0 );

    		SetSkill( SkillName.Tactics, 50.1, 200.0 );
            SetSkill( SkillName.Magery, 50.1, 70.0 );
            SetSkill( SkillName.MagicResist, 60.1, 80.0 );
            SetSkill( SkillName.Meditation, 70.0, 90.0 );
            SetSkill( SkillName.Necromancy, 70.0, 90.0 );

            Item hood = new HoodedShroudOfShadows();
			// Movable is turned off and the hue is set before AddItem, so the hood is already in
			// that state when it is equipped.
			hood.Movable = false;
            hood.Hue = 1;
			AddItem( hood );

            Fame = 18000;
            Karma = -18000;

            VirtualArmor = 50;

            PackItem( new GnarledStaff() ); 

			PackNecroReg( 12, 40 );
        }

        public override void GenerateLoot()
        {
            AddLoot( LootPack.FilthyRich, 3);
            AddLoot( LootPack.Rich, 1);
            AddLoot (LootPack.MedScrolls, 2);
        }

        public override bool CanRummageCorpses{ get{ return true; } }
        public override bool BleedImmune{ get{ return true; } }
        public override Poison PoisonImmune { get { return Poison.Deadly; } }
        public override int TreasureMapLevel{ get{ return 4; } }
        public override bool Unprovokable{ get{ return true; } }
        public override bool Uncalmable{ get{ return true; } }
        public override bool IsMLCreature{ get{ return true; } }
        public override bool AlwaysMurderer{ get{ return true; } }
        public override bool ShowFameTitle{ get{ return false; } }

        public Protector(Serial serial) : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize( writer );

            writer.Write( (int) 0 ); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize( reader );

            // Reads the version int written by Serialize; nothing else follows it.
            int version = reader.ReadInt();
        }
    }
}
