/*
 * Creates a blessed stuffed-animal decoration that shows an extra property line and, when a living
 * player double-clicks it, shows a growl message over their head and plays one of five sounds.
 */
using System;
using Server;
using Server.Items;
using Server.Network;

namespace Server.Items
{
		public class StuffedAncientHellHound : Item
	{
		[Constructable]
		public StuffedAncientHellHound() : base( 0x3FFD )
		{
			Name = "a stuffed, ancient hell hound";
			LootType = LootType.Blessed;
			Weight = 1.0;
		}

		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );

			// The tab splits the string into the two values the label fills in.
			list.Add( 1060658, "Halloween \t2011" ); // ~1_val~: ~2_val~
		}

		public override void OnDoubleClick( Mobile from )
		{
			if ( from.Alive && from != null )
			{
				from.LocalOverheadMessage( MessageType.Regular, 2210, true, "* The stuffed animal growls as you squeeze it *" );
				// Random(0xB2, 5) picks one of five consecutive sound IDs, starting at the one
				// given.
				from.PlaySound( Utility.Random( 0xB2, 5 ) );
			}
		}

		public StuffedAncientHellHound ( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int)0 ); //Version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int m_Version = reader.ReadInt();
		}
	}
}
