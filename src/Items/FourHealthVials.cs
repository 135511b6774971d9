/*
 * A single-use healing pickup that fires when a mobile comes within one tile and restores 20 hit
 * points.
 */
using System;
using Server;

namespace Server.Items
{
	public class FourHealthVials : BaseTrap
	{
		[Constructable]
		public FourHealthVials() : base( 6235 )
		{
			Name = "Four Vials of Health (20 HP)";
			Hue = 1165;
		}

		public override bool PassivelyTriggered{ get{ return true;} }
		public override TimeSpan PassiveTriggerDelay{ get{ return TimeSpan.Zero; } }
		public override int PassiveTriggerRange{ get{ return 1; } }
		public override TimeSpan ResetDelay{ get{ return TimeSpan.FromSeconds( 0.0 ); } }

		public override void OnTrigger( Mobile from )
		{
			// Only mobiles that pass HarmItem.ShouldHarm are healed. A mobile at full health
			// leaves the vials in place. At 90 of 100 hits the mobile gains 20 and the vials are
			// deleted.
			if ( !HarmItem.ShouldHarm( from ) ) return;
			if ( from.Hits == from.HitsMax ) return;

			from.Hits += 20;
			from.FixedParticles(0x376A, 9, 32, 5005, EffectLayer.Waist);
			from.PlaySound(0x1F2);
			from.Say( "* You have been healed 20 hit points *" );
			this.Delete();

		}

		public FourHealthVials( Serial serial ) : base( serial )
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
	}
}
