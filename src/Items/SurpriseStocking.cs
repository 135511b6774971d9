/*
 * Builds a randomly filled stocking container whose contents scale with an intensity value that
 * defaults to 5. The constructor makes five independent passes: rare ingredients and gems, rare
 * runic tools, deeds with checks and boards, magic armor or jewelry, then holiday decorations.
 * RandomRunicItem and RandomDecoration are public static pickers used by those passes, and each
 * returns one new item from a fixed list with equal odds. Only a version number is added to the
 * saved state, so the contents persist only as the container's items.
 */
using System;
using Server;
using Server.Engines.Harvest;
using Server.Mobiles;
using Server.Network;

namespace Server.Items
{
    [FlipableAttribute(0x2BD9, 0x2BDA)]
    public class SurpriseStocking : BaseContainer
    {
        /// <summary>
        /// A fixed gump ID is used when the container opens.
        /// </summary>
        public override int DefaultGumpID
        {
            get
            {
                return 0x103;
            }
        }

        [Constructable]
        public SurpriseStocking( int intensity ) : base( Utility.RandomBool() ? 0x2BD9 : 0x2BDB )
        {
            // Makes intensity*2 rolls at 0.2% each, and each hit picks one of 18 items with equal
            // odds. At the default 5 that is 10 rolls, about a 2% chance of at least one item.
            for( int i = 0; i < intensity * 2; i++ )
            {
                if (0.002 > Utility.RandomDouble())
                {
                    int cont = Utility.Random(18);
                    switch (cont)
                    {
                        case 0: DropItem(new Blight()); break;
                        case 1: DropItem(new LuminescentFungi()); break;
                        case 2: DropItem(new Corruption()); break;
                        case 3: DropItem(new ParasiticPlant()); break;
                        case 4: DropItem(new Muculent()); break;
                        case 5: DropItem(new DiseasedBark()); break;
                        case 6: DropItem(new BarkFragment()); break;
                        case 7: DropItem(new PerfectEmerald()); break;
                        case 8: DropItem(new DarkSapphire()); break;
                        case 9: DropItem(new Turquoise()); break;
                        case 10: DropItem(new EcruCitrine()); break;
                        case 11: DropItem(new WhitePearl()); break;
                        case 12: DropItem(new FireRuby()); break;
                        case 13: DropItem(new BlueDiamond()); break;
                        case 14: DropItem(new BrilliantAmber()); break;
                        case 15: DropItem(new Scourge()); break;
                        case 16: DropItem(new Putrefaction()); break;
                        case 17: DropItem(new Taint()); break;
                    }
                }
            }

            // Integer division means an intensity below 5 gives no runic roll, and the default 5
            // gives a single 0.3% chance.
            for( int i = 0; i < intensity / 5; i++ )
            {
                if( 0.003 > Utility.RandomDouble() )
                {
                    DropItem( RandomRunicItem() );
                }
            }

            // Makes intensity*2 rolls at 14% each; at the default 5, ten rolls yield on average
            // 1.4 items from the eleven cases.
            for( int i = 0; i < intensity * 2; i++ )
            {
                if( 0.14 > Utility.RandomDouble() )
                {
                    switch( Utility.Random( 11 ) )
                    {
                        // Yields 20, 40, 60, 80 or 100 as the skilldeed argument.
                        case 0: DropItem( new skilldeed( 20+20*Utility.Random( 5 ) ) ); break;
                        case 1: DropItem( new PetBondingDeed() ); break;
                        case 2: DropItem( new BagOfSending() ); break;
                        case 3: DropItem( new BankCheck( 1000 ) ); break;
                        // Gives a check for 1000, 2000, 3000, 4000 or 5000.
                        case 4: DropItem( new BankCheck( 1000+1000*Utility.Random( 5 ) ) ); break;
                        // Ranges from 1000 up to 10900 in steps of 100; for example,
                        // Utility.Random(100) = 45 gives 5500.
                        case 5: DropItem( new BankCheck( 1000+100*Utility.Random( 100 ) ) ); break;
                        // Board stacks of 10, 15, 20, 25 or 30.
                        case 6: DropItem( new AshBoard( 10+5*Utility.Random( 5 ) ) ); break;
                        case 7: DropItem( new YewBoard( 10+5*Utility.Random( 5 ) ) ); break;
                        case 8: DropItem( new BloodwoodBoard( 10+5*Utility.Random( 5 ) ) ); break;
                        case 9: DropItem( new HeartwoodBoard( 10+5*Utility.Random( 5 ) ) ); break;
                        case 10: DropItem( new FrostwoodBoard( 10+5*Utility.Random( 5 ) ) ); break;

                        default: break;
                    }
                }
            }

            // Draws a count from 0 up to intensity*5 - 1, so the default gives 0 to 24 items and
            // may give none.
            for( int i = Utility.Random( intensity * 5 ); i > 0; i-- )
            {
                Item item = Loot.RandomArmorOrShieldOrJewelry(0);

                // Each item gets its own rolls: min 3–6, percent 0–79 and exceptional 90–98. These
                // go to BaseRunicTool.ApplyAttributesTo with the cast that matches the item's
                // type.
                int min = 3+Utility.Random( 4 );
                int percent = Utility.Random( 80 );
                int exceptional = 90+Utility.Random( 9 );

                if( item is BaseWeapon )
                    BaseRunicTool.ApplyAttributesTo( (BaseWeapon)item, true, 0, min, percent, exceptional );
                else if( item is BaseArmor )
                    BaseRunicTool.ApplyAttributesTo( (BaseArmor)item, true, 0, min, percent, exceptional );
                else if( item is BaseJewel )
                    BaseRunicTool.ApplyAttributesTo( (BaseJewel )item, true, 0, min, percent, exceptional );
                
                // The item is dropped even if no type check matched, and then it keeps whatever
                // attributes it was created with.
                DropItem( item );
            }

            // Adds one decoration per five points of intensity, rounded down, so the default adds
            // exactly one.
            for( int i = intensity / 5; i > 0; i-- )
            {
                DropItem( RandomDecoration() );
            }
        }

        /// <summary>
        /// The parameterless form, used where no intensity is given, fixes it at 5.
        /// </summary>
        [Constructable]
        public SurpriseStocking() : this( 5 )
        {
        }

        public static Item RandomRunicItem()
        {
            Item item = null;

            switch( Utility.Random( 17 ) )
            {
                // Each runic tool gets a second argument from 0 to 9. The 17 cases cover three
                // leathers, six woods and eight metals.
                case 0: item = new RunicSewingKit( CraftResource.SpinedLeather, Utility.Random( 10 ) ); break;
                case 1: item = new RunicSewingKit( CraftResource.HornedLeather, Utility.Random( 10 ) ); break;
                case 2: item = new RunicSewingKit( CraftResource.BarbedLeather, Utility.Random( 10 ) ); break;
                case 3: item = new RunicSaw( CraftResource.Oakwood, Utility.Random( 10 ) ); break;
                case 4: item = new RunicSaw( CraftResource.Ashwood, Utility.Random( 10 ) ); break;
                case 5: item = new RunicSaw( CraftResource.Yewwood, Utility.Random( 10 ) ); break;
                case 6: item = new RunicSaw( CraftResource.Bloodwood, Utility.Random( 10 ) ); break;
                case 7: item = new RunicSaw( CraftResource.Heartwood, Utility.Random( 10 ) ); break;
                case 8: item = new RunicSaw( CraftResource.Frostwood, Utility.Random( 10 ) ); break;
                case 9: item = new RunicTinkerKit( CraftResource.DullCopper, Utility.Random( 10 ) ); break;
                case 10: item = new RunicTinkerKit( CraftResource.ShadowIron, Utility.Random( 10 ) ); break;
                case 11: item = new RunicTinkerKit( CraftResource.Copper, Utility.Random( 10 ) ); break;
                case 12: item = new RunicTinkerKit( CraftResource.Bronze, Utility.Random( 10 ) ); break;
                case 13: item = new RunicTinkerKit( CraftResource.Gold, Utility.Random( 10 ) ); break;
                case 14: item = new RunicTinkerKit( CraftResource.Agapite, Utility.Random( 10 ) ); break;
                case 15: item = new RunicTinkerKit( CraftResource.Verite, Utility.Random( 10 ) ); break;
                case 16: item = new RunicTinkerKit( CraftResource.Valorite, Utility.Random( 10 ) ); break;

            }
              
            return item;
        }

        public static Item RandomDecoration()
        {
            Item deco = null;

            // Fourteen equally likely decorations, with a new instance on each call.
            switch ( Utility.Random(14) )
            {
                case 0: deco = new Snowman(); break;
                case 1: deco = new Wreath(); break;
                case 2: deco = new SnowFlake(); break;
                case 3: deco = new RedPoinsettia(); break;
                case 4: deco = new WhitePoinsettia(); break;
				case 5: deco = new ChristmasCandle(); break;
                case 6: deco = new MistleToe(); break;
                case 7: deco = new FestiveCactus(); break;
                case 8: deco = new SnowyTree(); break;
                case 9: deco = new DecorativeTopiary(); break;
                case 10:deco = new NutCracker(); break;
                case 11: deco = new BigNutCracker(); break;
                case 12: deco = new RedCandyCane(); break;
                case 13: deco = new GreenCandyCane(); break;
            }

            return deco;
         
        }

        public SurpriseStocking( Serial serial ) : base( serial )
        {
        }

        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );

            // Only this version is written; Deserialize reads it back and does not act on it.
            writer.Write( (int) 0 ); // version
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );

            int version = reader.ReadInt();
        }
    }
}
