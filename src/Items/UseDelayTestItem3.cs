/*
 * Same pattern as the other test items, keyed to TestItem3: a double-click is refused while the
 * mobile's context is active, and otherwise succeeds and starts a ten second delay.
 */
using System;
using Server;
using Server.Gumps;
using Server.Multis;
using Server.Network;
using Server.Prompts;
using Server.Targeting;

namespace Server.Items
{
	public class UseDelayTestItem3 : Item
	{
		[Constructable]
		public UseDelayTestItem3() : base( 0x1F13 )
		{
			Name = "UseDelayTestItem 3";
		}

		public override void OnDoubleClick( Mobile from )
		{
			if ( UseDelaySystem.CheckContext( from, DelayContextType.TestItem3 ) )
			{	
				from.SendMessage( "You must wait to use this again" );
				return;
			}

			from.SendMessage( "You use UseDelayTestItem3" );

			UseDelaySystem.AddContext( from, DelayContextType.TestItem3, TimeSpan.FromSeconds( 10.0 ) );
		}

		public UseDelayTestItem3( Serial serial ) : base( serial )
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

			// Reads back the version integer written by Serialize; nothing branches on it.
			int version = reader.ReadInt();
		}
	}
}
