/*
 * Defines a gift bag and the two blessed keepsake items it holds. Constructing a ThanksgivingBag
 * puts a new pie, a new trophy and a randomartydeed inside it. The pie picks one of fifteen names
 * once, when it is created. It picks one of fifteen flavor messages on each double-click, but only
 * while it is locked down. The trophy takes a random hue. Beyond their base item state, each class
 * saves only a version number.
 */
using System;
using Server;
using Server.ContextMenus;
using Server.Gumps;
using Server.Items;

namespace Server.Items
{
	public class ThanksgivingBag : Bag
	{
		/// <summary>
		/// Items are added only in this constructor. The Serial constructor used when loading adds
		/// nothing, so a saved bag is not refilled when the world loads.
		/// </summary>
		[Constructable]
		public ThanksgivingBag()
            {Hue = 1870;
				DropItem( new ThanksgivingTrophy() );
                DropItem( new ThanksgivingPie() );
				DropItem(new randomartydeed());

		}
		public ThanksgivingBag ( Serial serial ) : base ( serial )
		{
		}

		/// <summary>
		/// Writes version 0 after the base container state. Deserialize must read this int at the
		/// same position, or every later read in the stream shifts.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			// The version is read to keep the stream in step; no other fields follow it.
			int version = reader.ReadInt();
		}
	}

        /// <summary>
        /// A blessed item whose text comes from two separate random draws. One draw fixes its name
        /// at creation, and a fresh draw on each use picks the message.
        /// </summary>
        public class ThanksgivingPie : Item
        {
            [Constructable]
            public ThanksgivingPie(): base( 0x1041 )
            {
                // Utility.Random(15) returns 0 to 14, one value per case, so every pie gets one of
                // the fifteen names. For example, a draw of 4 selects the second of the three
                // baked-to-perfection names.
                switch( Utility.Random(15) )
                {
                        case 0:
                            Name = "Thanksgiving Pie (Burnt to a crisp by Brown Hare)";
                            break;
                        case 1:
                            Name = "Thanksgiving Pie (Burnt to a crisp by Elder Willow)";
                            break;
                        case 2:
                            Name = "Thanksgiving Pie (Burnt to a crisp by Thistle)";
                            break;
                        case 3:
                            Name = "Thanksgiving Pie (Baked to perfection by Brown Hare)";
                            break;
                        case 4:
                            Name = "Thanksgiving Pie (Baked to perfection by Elder Willow)";
                            break;
                        case 5:
                            Name = "Thanksgiving Pie (Baked to perfection by Thistle)";
                            break;
                        case 6:
                            Name = "Thanksgiving Pie (Fresh from the oven, made by Brown Hare)";
                            break;
                        case 7:
                            Name = "Thanksgiving Pie (Fresh from the oven, made by Elder Willow)";
                            break;
                        case 8:
                            Name = "Thanksgiving Pie (Fresh from the oven, made by Thistle)";
                            break;
                        case 9:
                            Name = "Thanksgiving Pie (Purchased from the bakery by Brown Hare)";
                            break;
                        case 10:
                            Name = "Thanksgiving Pie (Purchased from the bakery by Elder Willow)";
                            break;
                        case 11:
                            Name = "Thanksgiving Pie (Purchased from the bakery by Thistle)";
                            break;
                        case 12:
                            Name = "Thanksgiving Pie (Sat on and smooshed by Brown Hare)";
                            break;
                        case 13:
                            Name = "Thanksgiving Pie (Sat on and smooshed by Elder Willow)";
                            break;

                        case 14:
                            Name = "Thanksgiving Pie (Sat on and smooshed by Thistle)";
                            break;
                }
                // Blessed loot stays with its owner rather than dropping on death.
                LootType = LootType.Blessed;
            }


            /// <summary>
            /// Hides the weight line from the item's properties.
            /// </summary>
            public override bool DisplayWeight
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Loading constructor. No name is rolled here, so the name saved in the base item
            /// state is kept.
            /// </summary>
            public ThanksgivingPie ( Serial serial ) : base ( serial )
		{
		}

            public override void OnDoubleClick( Mobile from )
            {
                // A pie that is not locked down only sends a localized message and shows no flavor
                // text.
                if ( !IsLockedDown )
                {
                    from.SendLocalizedMessage( 502693 );
                    return;
                }

                // This draw is independent of the one that chose the name, so the same pie can
                // give a different message on each use.
                switch ( Utility.Random( 15 ) )
                {
                    default: return;
                    case 0: from.SendMessage( "This piece tastes funny"); break;
                    case 1: from.SendMessage( "This piece is the best you've ever tasted!" ); break;
                    case 2: from.SendMessage( "This piece tastes stale" ); break;
                    case 3: from.SendMessage( "This piece tastes sweet" ); break;
                    case 4: from.SendMessage( "This piece tastes like it's burnt"); break;
                    case 5: from.SendMessage( "This piece is packed with apple filling" ); break;
                    case 6: from.SendMessage( "The slice of pie falls apart as you try to eat it"); break;
                    case 7: from.SendMessage( "This piece tastes pretty good"); break;
                    case 8: from.SendMessage( "This piece tastes aweful!"); break;
                    case 9: from.SendMessage( "This piece has a suggary crust"); break;
                    case 10: from.SendMessage( "This piece looks weird" ); break;
                    case 11: from.SendMessage( "This piece smells delicious"); break;
                    case 12: from.SendMessage( "This piece is as hard as a rock" ); break;
                    case 13: from.SendMessage( "This piece has a nice golden brown crust" ); break;
                    case 14: from.SendMessage( "This piece of pie has very little apple filling"); break;
                }
            }

            public override void GetProperties( ObjectPropertyList list )
            {
                base.GetProperties( list );
			// Adds a property line from localized entry 1060658, with this text passed as its
			// argument.
			list.Add( 1060658, "Mad Alchemist Thankgiving Event \t2008");
		}
            public override void Serialize( GenericWriter writer )
            {
                base.Serialize( writer );

                // Same version scheme as the bag: one int after the base state, read back in
                // Deserialize.
                writer.Write( (int) 0 ); // version
            }

            public override void Deserialize( GenericReader reader )
            {
                base.Deserialize( reader );

                int version = reader.ReadInt();
            }
}

	/// <summary>
	/// A blessed display item whose hue is chosen once, at construction.
	/// </summary>
	public class ThanksgivingTrophy : Item
	{
		[Constructable]
		public ThanksgivingTrophy() : base( 8412 )
		{
			// RandomMinMax includes both ends, so there are nine possible hues. The mad turkey
			// creatures use the same range.
			Hue =  Utility.RandomMinMax( 1864, 1872 );
				Name = "Thanksgiving Turkey";
				LootType = LootType.Blessed;
		}


		public override bool DisplayWeight{ get{ return false; } }

		public ThanksgivingTrophy ( Serial serial ) : base ( serial )
		{
		}
		public override void GetProperties( ObjectPropertyList list )
		{						
			base.GetProperties( list );
			// Same property line as the pie, so both keepsakes carry the same label.
			list.Add( 1060658, "Mad Alchemist Thankgiving Event \t2008");
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version

		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			// Read only to keep the stream aligned; nothing depends on its value.
			int version = reader.ReadInt();
		}
	}
}
