/*
 * Defines a fire-breathing serpent that stays in place. CantWalk keeps it on its spawn tile, its
 * melee damage is all fire, it fights with mage AI, and its overrides tune its breath, loot,
 * carving yields and regeneration bonus. At creation it packs one of two reagent stacks.
 */
using Server.Items;
using Server.Misc;
using Server.Network;

namespace Server.Mobiles
{
    [CorpseName( "a magma serpents corpse" )]
    public class MagmaSerpent : BaseCreature
    {
        [Constructable]
        public MagmaSerpent() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
        {
            Name = "a magma serpent";
            Body = 0x96;
            BaseSoundID = 447;

            Hue = 1259;

            this.SetStr( 251, 425 );
            this.SetDex( 87, 135 );
            this.SetInt( 87, 155 );

			this.SetHits( 551, 555 );

            this.SetDamage( 40, 68 );

			// Physical is set to 0 and Fire to 100, so every point of melee damage is fire.
			this.SetDamageType( ResistanceType.Physical, 0 );
			this.SetDamageType( ResistanceType.Fire, 100 );

            this.SetResistance( ResistanceType.Physical, 50, 60 );
            this.SetResistance( ResistanceType.Fire, 150, 220 );
            this.SetResistance( ResistanceType.Cold, 15, 20 );
            this.SetResistance( ResistanceType.Poison, 20, 30 );
            this.SetResistance( ResistanceType.Energy, 50, 60 );

            this.SetSkill( SkillName.MagicResist, 75.2, 83.0 );
			this.SetSkill( SkillName.Tactics, 70.1, 80.0 );
            // A single value sets Wrestling to exactly 120.0 instead of rolling within a range.
            this.SetSkill( SkillName.Wrestling, 120.0 );
            this.SetSkill( SkillName.EvalInt, 104.3, 109.3 );
            this.SetSkill( SkillName.Magery, 105.6, 110.6 );
			this.SetSkill( SkillName.Meditation, 101.1, 110.0 );

            this.Fame = 25000;
            this.Karma = -25000;

            this.VirtualArmor = 60;

			this.CantWalk = true;
			// Even odds of 40 sulfurous ash or 20 black pearl, never both.
			if ( Utility.RandomBool() )
			{
			PackItem( new SulfurousAsh( 40 ) );
			} 
			else
			{
			PackItem( new BlackPearl( 20 ) );
			}

        }

        public override void GenerateLoot()
        {
            AddLoot(LootPack.UltraRich, 2);
            AddLoot(LootPack.Average, 2);
        }

        public override bool HasBreath{ get{ return true; } }
        public override int Meat{ get{ return 6; } }
        public override int Hides{ get{ return 16; } }
        public override HideType HideType{ get{ return HideType.Horned; } }
        public override int Scales{ get{ return 10; } }
        public override ScaleType ScaleType{ get{ return ScaleType.Red; } }
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		/// <summary>
		/// Breath overrides: breathtargets is 6, the effect hue is 33, and the delay bounds are 2.0
		/// and 4.0, all as the base breath logic reads them.
		/// </summary>
		public override int breathtargets{ get{ return 6; } }
		public override int  BreathEffectHue{  get { return 33; } }
		public override double BreathMinDelay { get { return 2.0; } }
        public override double BreathMaxDelay { get { return 4.0; } }
		public override int BonusHPR { get { return 25; } }

        public MagmaSerpent( Serial serial ) : base( serial )
        {
        }

        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );
            // A version 0 marker follows the base data. Deserialize reads the same int back, so
            // fields added later must go after it in both methods.
            writer.Write( (int) 0 );
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
