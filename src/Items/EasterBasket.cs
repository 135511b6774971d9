/*
 * Defines a container that is filled at creation with nine holiday items and given a random dyed
 * hue.
 */
namespace Server.Items
{
	/// <summary>
	/// The basket can be turned between these two graphics.
	/// </summary>
	[FlipableAttribute( 0x24D9, 0x24DA )]
	public class EasterBasket : Container
	{
		[Constructable]
		public EasterBasket() : this( null )
		{
		}

		[Constructable]
		public EasterBasket( Mobile from ) : base( 0x24D9 )
		{
			this.Weight = 1.0;
			Name = "an Easter basket";
			Hue = Utility.RandomDyedHue();

			// Contents are one ChocolateBunny, RobinEgg, SpringGrass and StuffedAnimal, three
			// Garland and two HolidayCandle items.
			AddItem( new ChocolateBunny() );
			AddItem( new RobinEgg() );
			AddItem( new SpringGrass() );
			AddItem( new Garland() );
			AddItem( new Garland() );
			AddItem( new Garland() );
			AddItem( new StuffedAnimal() );
			AddItem( new HolidayCandle() );
			AddItem( new HolidayCandle() );
		}

		public EasterBasket( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Only a version number follows the base data, and Deserialize reads it back in the
			// same order.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
