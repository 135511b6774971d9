/*
 * A blessed ghoul statuette, given one of five hues at creation. It plays a random ghoul sound
 * when a mobile enters a two-tile range while the statuette is switched on and locked down.
 */
using Server.Network;
using Server.Mobiles;

namespace Server.Items
{
	public class HalloweenGhoulStatuette : BaseStatuette
	{
		public override int LabelNumber{ get{ return 1076782; } } // Ghoul Statuette

		[Constructable]
		public HalloweenGhoulStatuette() : base( 8457 )
		{
			LootType = LootType.Blessed;
			Weight = 1;			
			// Picks one of the five listed hues with equal weight, once per statuette.
			Hue = Utility.RandomList( 1175, 1157, 1359, 1163, 1155 );
		}

		public HalloweenGhoulStatuette( Serial serial ) : base( serial )
		{
		}

		public override void OnMovement( Mobile m, Point3D oldLocation )
		{
			if ( TurnedOn && IsLockedDown )
			{
				// Hidden staff move past silently; hidden players still trigger the sound.
				if ( !m.Hidden || m.AccessLevel == AccessLevel.Player )
				{
					// The sound plays only when the mobile comes from outside the range to inside
					// it, not on steps within it.
					if ( Utility.InRange( m.Location, this.Location, 2) && !Utility.InRange( oldLocation, this.Location, 2) )
					{
						Effects.PlaySound( this.Location, this.Map, Utility.RandomMinMax( 0x482, 0x486 ) ); // Play a random ghoul sound.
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
