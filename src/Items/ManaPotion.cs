/*
 * A trap-based pickup that fully restores the mana of a mobile coming within range 1, then deletes
 * itself. Its trigger and reset delays are zero. A mobile rejected by ShouldHarm, or already at
 * full mana, leaves the potion in place for the next trigger.
 */
using System;

namespace Server.Items
{
	public class ManaPotion : BaseTrap
	{
		[Constructable]
		public ManaPotion() : base( 0x1841 )
		{
			Name = "Mana Potion (Restores All Mana)";
			Hue = 1266;
		}

		public override bool PassivelyTriggered{ get{ return true; } }
		public override TimeSpan PassiveTriggerDelay{ get{ return TimeSpan.Zero; } }
		public override int PassiveTriggerRange{ get{ return 1; } }
		public override TimeSpan ResetDelay{ get{ return TimeSpan.FromSeconds( 0.0 ); } }

		public override void OnTrigger( Mobile from )
		{
			// Skipping mobiles at full mana keeps the potion from being spent with no effect.
			if ( !HarmItem.ShouldHarm( from ) || from.Mana == from.ManaMax )
				return;

			from.Mana = from.ManaMax;
			
	        	from.FixedParticles( 0x375A, 9, 20, 5016, EffectLayer.Waist );
			from.PlaySound( 0x1ED );

			from.Say( "* Your mana has been replenished *" );

			Delete();
		}

		public ManaPotion( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0 is written after the base data and read back in the same order by
			// Deserialize.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
