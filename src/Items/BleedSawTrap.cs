/*
 * A saw-blade trap that damages the mobile who sets it off and starts a bleed on them. Type is
 * kept only in ItemID, with four graphics for four types. Unknown IDs read as NorthWall, and
 * GetBaseID gives 0 for an unknown type.
 */
using System;
using Server;
using Server.Engines.Quests.Hag;
using Server.Network;
using Server.Spells;

namespace Server.Items
{
	public enum BleedSawTrapType
	{
		NorthWall,
		WestWall,
		NorthFloor,
		WestFloor
	}

	public class BleedSawTrap : BaseTrap
	{
		[CommandProperty( AccessLevel.GameMaster )]
		public BleedSawTrapType Type
		{
			get
			{
				switch ( ItemID )
				{
					case 4355: return BleedSawTrapType.NorthWall;
					case 4374: return BleedSawTrapType.WestWall;
					case 4524: return BleedSawTrapType.NorthFloor;
					case 4529: return BleedSawTrapType.WestFloor;
					default: return BleedSawTrapType.NorthWall;
				}
			}
			set { ItemID = GetBaseID( value ); }
		}

		public static int GetBaseID( BleedSawTrapType type )
		{
			switch ( type )
			{
				case BleedSawTrapType.NorthWall: return 4355;
				case BleedSawTrapType.WestWall: return 4374;
				case BleedSawTrapType.NorthFloor: return 4524;
				case BleedSawTrapType.WestFloor: return 4529;
				default: return 0;
			}
		}

		[Constructable]
		public BleedSawTrap() : this( BleedSawTrapType.NorthFloor )
		{
			Hue = 0x20;
		}

		[Constructable]
		public BleedSawTrap( BleedSawTrapType type ) : base( GetBaseID( type ) )
		{
			Hue = 0x20;
		}

		public override bool PassivelyTriggered{ get{ return false; } }
		public override TimeSpan PassiveTriggerDelay{ get{ return TimeSpan.Zero; } }
		public override int PassiveTriggerRange{ get{ return 0; } }
		public override TimeSpan ResetDelay{ get{ return TimeSpan.FromSeconds( 0.0 ); } }

		public override void OnTrigger( Mobile from )
		{
			if ( !HarmItem.ShouldHarm( from ) )
				return;
			// The animation uses the graphic one above the current Type's base ID.
			Effects.SendLocationEffect( Location, Map, GetBaseID( Type ) + 1, 6, 3, GetEffectHue(), 0 );
			Effects.PlaySound( Location, Map, 0x21C );
 			// Deals 5 to 15 damage one tick later, with no attacker.
 			SpellHelper.Damage( TimeSpan.FromTicks( 1 ), from, null, Utility.RandomMinMax( 5, 15 ) ); 
			from.PlaySound( 0x133  );
			from.FixedParticles( 0x377A, 244, 25, 9950, 31, 0, EffectLayer.Waist );
			// The victim is given as both the bleeding target and its source.
			BleedAttack.BeginBleed( from, from );
			from.Say( "* The whirling blade slices you, causing you to bleed * " );
		}

		public BleedSawTrap( Serial serial ) : base( serial )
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
