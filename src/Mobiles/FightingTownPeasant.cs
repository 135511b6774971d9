/*
 * Defines a randomly dressed town peasant that attacks whatever is closest, carries a pack of
 * makeshift weapons, and shares the item-sweeping behaviour of the named fighters. The constructor
 * rolls sex, name, skin and clothing hues, packs nine tools and weapons, then calls SwapWeapon.
 * Each OnThink first has a 1% chance to shout a battle cry, then a separate 20% chance to try
 * Steal. Steal is gated by the lastability cooldown and resets it to 40 to 60 seconds. Unlike the
 * named fighters, a peasant is kept when a save is loaded.
 */
using System; 
using Server; 
using Server.Items; 
using Server.Mobiles; 
using Server.ContextMenus; 
using System.Collections; 
using Server.Misc; 
using Server.Network;

namespace Server.Mobiles 
{ 
    public class FightingTownPeasant : BaseCreature 
    {
        /// <summary>
        /// Next time Steal may run. It starts at DateTime.MinValue, so the first roll that passes
        /// can steal. It is not saved, so the cooldown is lost on reload.
        /// </summary>
        private DateTime lastability;

        public override bool ClickTitle { get { return false; } } 
        public override double SwitchWeaponChance { get { return 0.4; } } 
        public override double WeaponAbilityChance { get { return 0.2; } } 

        [Constructable]
        public FightingTownPeasant() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 ) 
        { 
            SpeechHue = Utility.RandomDyedHue();

            Title = "the peasant";

            Hue = Utility.RandomSkinHue(); 
            // This is an assignment inside the condition: Female takes the random bool, and that
            // same value picks the branch.
            if ( Female = Utility.RandomBool() ) 
            { 
                Body = 401;

                Name = NameList.RandomName( "female" ); 
                AddItem( new Skirt( Utility.RandomNeutralHue() ) );	
            } 
            else 
            { 
                Body = 400; 

                Name = NameList.RandomName( "male" ); 
                AddItem( new ShortPants( Utility.RandomNeutralHue() ) );	
            }

            SetStr( 86, 100 ); 
            SetDex( 81, 95 ); 
            SetInt( 61, 75 );

            SetDamage( 10, 23 );

            SetSkill(SkillName.Fencing, 66.0, 102.5); 
            SetSkill(SkillName.Macing, 65.0, 102.5); 
            SetSkill(SkillName.MagicResist, 25.0, 47.5); 
            SetSkill(SkillName.Swords, 65.0, 102.5); 
            SetSkill(SkillName.Tactics, 65.0, 87.5); 
            SetSkill(SkillName.Wrestling, 15.0, 37.5);

            Fame = 1000; 
            Karma = 1000;

            PackItem( new Pickaxe() ); 
            PackItem( new ButcherKnife() ); 
            PackItem( new Cleaver() ); 
            PackItem( new Club() ); 
            PackItem( new SmithHammer() ); 
            PackItem( new SledgeHammer() );
            PackItem( new Pitchfork() );
            PackItem( new ShortSpear() );
            PackItem( new Dagger() ); 

			// SwapWeapon is called with 0 once all nine weapons and tools are in the pack.
			SwapWeapon( 0 );

            if ( Female ) {
                AddItem( new PlainDress() );
            } else {
                AddItem( new Shirt( GetRandomHue() ) );
            }
            // One hue is shared by the pants and by the boots or shoes below, so they match.
            int pantsHue = GetRandomHue(); 
            AddItem( new ShortPants( pantsHue ) );
            if ( Female ) {
                AddItem( new Boots( pantsHue ) );
            } else {
                AddItem( new Shoes( pantsHue ) );
            }

            Utility.AssignRandomHair( this );

            PackGold( 200, 250 ); 

            Utility.AssignRandomHair( this ); 
        }

        private static int GetRandomHue() 
        { 
            // Random(6) yields 0 to 5, one chance in six each. The default label shares case 0's
            // return of hue 0.
            switch ( Utility.Random( 6 ) ) 
            { 
                default:
                case 0: return 0;
                case 1: return Utility.RandomBlueHue();
                case 2: return Utility.RandomGreenHue(); 
                case 3: return Utility.RandomRedHue(); 
                case 4: return Utility.RandomYellowHue(); 
                case 5: return Utility.RandomNeutralHue(); 
            }
        }


        public override void OnThink()
        {

            // The test is inclusive, so a roll of exactly 0.01 still speaks. About 1% of thinks
            // produce one of four lines, each picked with equal odds by Random(4).
            if( 0.01 >= Utility.RandomDouble() )
            {
                switch(Utility.Random(4) )
                {
                    case 0: Say("We fight for Britain!"); break;
                    case 1: Say("Return to the grave foul creature!"); break;
                    case 2: Say("We will prevail!"); break;
                    case 3: Say("Take this, hah, and that!"); break;
                }
            }

            // This roll is independent of the speech roll, so a single think can both shout and
            // steal.
            if( 0.2 > Utility.RandomDouble() )
            {
                if( lastability < DateTime.Now )
                {
                    Steal();
                }
            }	

            base.OnThink();
        }


        public override void GenerateLoot() 
        { 
            AddLoot( LootPack.Average ); 
        } 

        public void Steal()
        {
            // Items are collected first and handed over second, so GiveItem does not change the
            // sequence being enumerated.
            ArrayList targets = new ArrayList();

            foreach ( Item item in this.GetItemsInRange( 1 ) )
            {

                if ( item.Movable )
                {
                    if( item != null)
                        targets.Add( item );
                }
            }

            foreach (Item item in targets)
            {
                GiveItem( item );
            }
            // The cooldown resets even when nothing was found. For example, a roll of 55 blocks
            // the next steal for 55 seconds.
            lastability =  DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 40, 60 ) );
        }

        public FightingTownPeasant( Serial serial ) : base( serial ) 
        { 
        } 

        public override void Serialize( GenericWriter writer ) 
        { 
            base.Serialize( writer ); 

            // The version is written after the base data and must be read at the same point in
            // Deserialize.
            writer.Write( (int) 0 ); 
        } 

        public override void Deserialize( GenericReader reader ) 
        { 
            base.Deserialize( reader ); 

            // Reads back the version from Serialize. The peasant stays in the world after loading.
            int version = reader.ReadInt(); 
        } 
    } 
} 
