/*
 * Defines a single-use hair dye item. The constructor gives each dye one of twenty hues at random.
 * Double-clicking it from the user's backpack copies the dye's own hue onto the user's hair, plays
 * a sound and deletes the dye.
 */
using System;
using Server.Network;
using Server.Multis;
using Server.Targeting;
using Server.ContextMenus;

namespace Server.Items
{
        public class MelsHairDye : Item
        {
		public override string DefaultName
		{
			get { return "Melisande's Hair Dye"; }
		}

                [Constructable]
                public MelsHairDye() : base( 0xE27 )
                {
                        Weight = 1.0;
			// Utility.Random(20) yields 0 to 19. Cases 1 to 19 each set a hue and 0 falls to
			// default, so each of the twenty hues has a 1 in 20 chance; a roll of 0 gives 1177.
			switch( Utility.Random( 20 ) )
			{
				case 1: Hue = 2210; break;
				case 2: Hue = 1173; break;
				case 3: Hue = 1168; break;
				case 4: Hue = 1151; break;
				case 5: Hue = 1160; break;
				case 6: Hue = 1165; break;
				case 7: Hue = 16; break;
				case 8: Hue = 1169; break;
				case 9: Hue = 1150; break;
				case 10: Hue = 1175; break;
				case 11: Hue = 1; break;
				case 12: Hue = 1155; break;
				case 13: Hue = 1153; break;
				case 14: Hue = 1164; break;
				case 15: Hue = 1152; break;
				case 16: Hue = 1157; break;
				case 17: Hue = 1166; break;
				case 18: Hue = 33; break;
				case 19: Hue = 1154; break;
				default: Hue = 1177; break;
			}
                }

		public MelsHairDye( Serial serial ) : base( serial )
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

		public override void OnDoubleClick( Mobile from )
		{
			// Use is refused while the dye is outside the backpack, and the dye is kept in that
			// case.
			if ( !IsChildOf( from.Backpack ) )
			{
				from.SendLocalizedMessage( 1060640 ); // The item must be in your backpack to use it.
				return;
			}

			// The item's Hue is read at the moment of use, so if that hue is changed after
			// construction, the new hue is the one applied.
			from.HairHue = Hue;

			from.SendLocalizedMessage( 501199 ); // You use the hair dye.

			from.PlaySound( 0x4E );

			// Deleting the item after the effect makes each dye good for exactly one use.
			Delete();
		}
        }
}
