/*
 * A blessed, flippable cat statuette. While it is switched on and locked down, it plays one random
 * cat sound each time a mobile steps into a two-tile range of it. It saves only a version number
 * after its base data.
 */
using Server.Network;
using Server.Mobiles;

namespace Server.Items
{
	[FlipableAttribute( 0x4688, 0x4689 )]
	public class BlackCatStatuette : BaseStatuette
	{
		public override int LabelNumber{ get{ return 1096928; } } // A statuette of a hunched black cat.

		[Constructable]
		public BlackCatStatuette() : base( 0x4688 )
		{
			LootType = LootType.Blessed;
			Weight = 1;
		}

		public BlackCatStatuette( Serial serial ) : base( serial )
		{
		}

		public override void OnMovement( Mobile m, Point3D oldLocation )
		{
			// Both conditions come from BaseStatuette, so a carried or switched-off statuette
			// stays silent.
			if ( TurnedOn && IsLockedDown )
			{
				// Hidden staff pass unheard; hidden players still trigger the sound.
				if ( !m.Hidden || m.AccessLevel == AccessLevel.Player )
				{
					// The sound plays only on entry: a step from three tiles away to two plays it,
					// while a step that stays inside the range does not.
					if ( Utility.InRange( m.Location, this.Location, 2 ) && !Utility.InRange( oldLocation, this.Location, 2 ) )
					{
						Effects.PlaySound( this.Location, this.Map, Utility.RandomMinMax( 0x69, 0x6D ) ); // Play a random cat sound.
					}
				}
			}

			base.OnMovement( m, oldLocation );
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
	}
}
