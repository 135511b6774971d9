/*
 * A trap-based pickup that fully restores the stamina of a mobile coming within range 1, then
 * deletes itself. Trigger and reset delays are zero. A mobile rejected by ShouldHarm, or one
 * already at full stamina, leaves the potion where it is, ready to fire again.
 */
using System;

namespace Server.Items
{
	public class StaminaPotion : BaseTrap
	{
		[Constructable]
		public StaminaPotion() : base( 0x1841 )
		{
			Name = "Stamina Potion (Restores All Stamina)";
			Hue = 1169;
		}

		public override bool PassivelyTriggered{ get{ return true; } }
		public override TimeSpan PassiveTriggerDelay{ get{ return TimeSpan.Zero; } }
		public override int PassiveTriggerRange{ get{ return 1; } }
		public override TimeSpan ResetDelay{ get{ return TimeSpan.FromSeconds( 0.0 ); } }

		public override void OnTrigger( Mobile from )
		{
			// Returning early here, before Delete, is what keeps the potion when a mobile is
			// already at full stamina.
			if ( !HarmItem.ShouldHarm( from ) || from.Stam == from.StamMax )
				return;

			from.Stam = from.StamMax;
			
	        	from.FixedParticles( 0x373A, 10, 15, 5036, EffectLayer.Head );
			from.PlaySound( 0x3BD );

			from.Say( "* Your stamina has been replenished *" );

			Delete();
		}

		public StaminaPotion( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0 follows the base data; Deserialize reads it back in the same position.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
