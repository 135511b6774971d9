/*
 * A trap-based pickup that adds five hit points to a mobile coming within range 1, then deletes
 * itself. Mobiles rejected by ShouldHarm, or already at maximum hit points, leave it untouched and
 * ready to trigger again at once.
 */
using System;

namespace Server.Items
{
	public class HealthVial : BaseTrap
	{
		[Constructable]
		public HealthVial() : base( 0xE24 )
		{
			Name = "Vial of Health (5 HP)";
			Hue = 1165;
		}

		public override bool PassivelyTriggered{ get{ return true; } }
		public override TimeSpan PassiveTriggerDelay{ get{ return TimeSpan.Zero; } }
		public override int PassiveTriggerRange{ get{ return 1; } }
		public override TimeSpan ResetDelay{ get{ return TimeSpan.FromSeconds( 0.0 ); } }

		public override void OnTrigger( Mobile from )
		{
			if ( !HarmItem.ShouldHarm( from ) || from.Hits == from.HitsMax )
				return;

			// A fixed 5 is added even when the gap is smaller, for example at 98 of 100; the check
			// above only skips mobiles already at maximum.
			from.Hits += 5;

			from.FixedParticles( 0x376A, 9, 32, 0x138D, EffectLayer.Waist );
			from.PlaySound( 0x1F2 );

			from.Say( "* You have been healed 5 hit points *" );

			Delete();
		}

		public HealthVial( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// The version number follows the base data; Deserialize must read it in the same
			// position.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
