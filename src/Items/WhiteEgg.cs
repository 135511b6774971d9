using System;

namespace Server.Items
{
	/// <summary>
	/// Easter egg shown with hue 1153; its name, graphic, hue and time span are handed to the base
	/// class.
	/// </summary>
	public class WhiteEgg : baseexpirekey
	{
		[Constructable]
		public WhiteEgg() : base("An Easter Egg", 0x2808, 1153, TimeSpan.FromHours( 6 ))
		{
		}


		public WhiteEgg( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Only the version is stored here; the base class saves its own state first.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
