/*
 * A non-stackable, near-weightless named item with three constructor routes to its Amount; its
 * serialization stores nothing beyond a version number.
 */
using Server;

namespace Server.Items
{
	public class ParoxysmusDinner : Item
	{
		[Constructable]
		public ParoxysmusDinner() : this( 1 )
		{
		}

		/// <summary>
		/// The amount is drawn from the range with both ends included, so (2, 4) yields 2, 3 or 4,
		/// and it is then passed to the single-amount constructor.
		/// </summary>
		[Constructable]
		public ParoxysmusDinner( int amountFrom, int amountTo ) : this( Utility.RandomMinMax( amountFrom, amountTo ) )
		{
		}

		[Constructable]
		public ParoxysmusDinner( int amount ) : base( 0x1E95 )
		{
			Name = "Paroxysmus Dinner "; 
			Hue = 0;
			Stackable = false;
			Weight = 0.01;
			Amount = amount;
		}

		public ParoxysmusDinner( Serial serial ) : base( serial )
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
