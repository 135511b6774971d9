using System;
using Server;

namespace Server.Mobiles
{
	/// <summary>
	/// A rotworm of the swamps; its bite blood-poisons like any rotworm's, which the carrion
	/// creeper checks through IsBeingBloodPoisoned.
	/// </summary>
	[CorpseName( "a swamp rotworm corpse" )]
	public class SwampRotworm : Rotworm
	{
		[Constructable]
		public SwampRotworm()
		{
			Name = "a swamp rotworm";
			Hue = 2010;
		}

		public SwampRotworm( Serial serial ) : base( serial )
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

			reader.ReadInt();
		}
	}
}
