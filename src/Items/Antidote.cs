/*
 * A single-use pickup built on the trap base. It fires as soon as a mobile comes within one tile
 * and removes curses and poison.
 */
using System;
using Server;

namespace Server.Items
{
	public class Antidote : BaseTrap
	{
		[Constructable]
		public Antidote() : base( 6209 )
		{
			Name = "Antidote (Removes curses and ailments)";
			Hue = 1167;
		}

		public override bool PassivelyTriggered{ get{ return true;} }
		public override TimeSpan PassiveTriggerDelay{ get{ return TimeSpan.Zero; } }
		public override int PassiveTriggerRange{ get{ return 1; } }
		public override TimeSpan ResetDelay{ get{ return TimeSpan.FromSeconds( 0.0 ); } }

		public override void OnTrigger( Mobile from )
		{
			if( from == null )
				return;

			// A mobile with neither curses nor poison sets off nothing, and the antidote stays in
			// place. A cured mobile gets the effects and message, and the antidote is deleted.
			if ( Server.Spells.Chivalry.RemoveCurseSpell.IsCursed( from ) || from.Poison != null )
			{
				Server.Spells.Chivalry.RemoveCurseSpell.RemoveCurses( from );
				from.Poison = null;
				from.FixedParticles(0x373A, 10, 15, 5012, EffectLayer.Waist);
				from.PlaySound(0x1E0);
				from.Say( "* You have been cured of your ailments *" );
				this.Delete();
			}
		}

		public Antidote( Serial serial ) : base( serial )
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
