/*
 * Defines a blessed toy whose hue and graphic are rolled independently at creation, and which
 * shows an overhead line when a living player uses it.
 */
using System;

namespace Server.Items
{
	public class StuffedAnimal : Item
	{
		[Constructable]
		public StuffedAnimal() : base( 8472 )
		{
			this.Name = "a stuffed animal";
			this.LootType = LootType.Blessed;
			this.Weight = 1.0;

			// Random(15) yields 0 to 14, so each of the fifteen distinct hues has a 1 in 15
			// chance.
			int check = Utility.Random( 15 );

			switch (check)
			{

				case 0: Hue = 2210; break;
				case 1: Hue = 1173; break;
				case 2: Hue = 1168; break;
				case 3: Hue = 1151; break;
				case 4: Hue = 1160; break;
				case 5: Hue = 1165; break;
				// C# has no octal literals, so 0016 and 0033 are plain 16 and 33.
				case 6: Hue = 0016; break;
				case 7: Hue = 1169; break;
				case 8: Hue = 1150; break;
				case 9: Hue = 1153; break;
				case 10: Hue = 1164; break;
				case 11: Hue = 1157; break;
				case 12: Hue = 1166; break;
				case 13: Hue = 0033; break;
				case 14: Hue = 1154; break;

			}

			// The graphic set by the base constructor is always replaced here. Ids repeat in the
			// table: 8472, 8450, 8406 and 8497 each come up 3 times in 15, 8437 twice and 9679
			// once.
			int check2 = Utility.Random( 15 );

			switch (check2)
			{
				case 0: this.ItemID = 8472; break;
				case 1: this.ItemID = 8450; break;
				case 2: this.ItemID = 8406; break;
				case 3: this.ItemID = 8497; break;
				case 4: this.ItemID = 8437; break;
				case 5: this.ItemID = 8472; break;
				case 6: this.ItemID = 8450; break;
				case 7: this.ItemID = 8406; break;
				case 8: this.ItemID = 8497; break;
				case 9: this.ItemID = 8437; break;
				case 10: this.ItemID = 8472; break;
				case 11: this.ItemID = 8450; break;
				case 12: this.ItemID = 8406; break;
				case 13: this.ItemID = 8497; break;
				case 14: this.ItemID = 9679; break;

			}
		}

		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			// Adds one label/value line after the base properties.
			list.Add( 1060658, "Christmas \t2010" ); // ~1_val~: ~2_val~
		}

		public override void OnDoubleClick( Mobile from )
		{
			// Dead players get no message.
			if( from.Alive && from != null )
			{
				from.LocalOverheadMessage( Server.Network.MessageType.Regular, 2210, true, "* You feel joyful as you squeeze the stuffed animal *" );
			}
		}

		public StuffedAnimal( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}

	}
}
