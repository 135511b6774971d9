/*
 * A trap-based pickup that fully restores the hit points of a mobile coming within range 1, then
 * deletes itself. With zero trigger and reset delays, a mobile that ShouldHarm rejects, or one
 * already at full health, leaves the item in place and ready to fire again.
 */
using System;

namespace Server.Items
{
	public class HealthPotion : BaseTrap
	{
		[Constructable]
		public HealthPotion() : base( 0x1841 )
		{
			Name = "Health Potion (Heals all HP)";
			Hue = 0x21;
		}

		public override bool PassivelyTriggered{ get{ return true; } }
		public override TimeSpan PassiveTriggerDelay{ get{ return TimeSpan.Zero; } }
		public override int PassiveTriggerRange{ get{ return 1; } }
		public override TimeSpan ResetDelay{ get{ return TimeSpan.FromSeconds( 0.0 ); } }

		public override void OnTrigger( Mobile from )
		{
			// The full-health check keeps the potion from being used up on a mobile that gains
			// nothing from it.
			if ( !HarmItem.ShouldHarm( from ) || from.Hits == from.HitsMax )
				return;

			from.Hits = from.HitsMax;

			from.FixedParticles( 0x376A, 9, 32, 0x138D, EffectLayer.Waist );
			from.PlaySound( 0x1F2 );

			from.Say( "* Your hit points have been recovered *" );

			Delete();
		}

		public HealthPotion( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0 is written after the base data, and Deserialize reads it back in the same
			// order.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
