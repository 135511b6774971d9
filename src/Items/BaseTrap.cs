/*
 * Defines a stun gas trap that paralyzes the mobile who sets it off for four seconds. Type is kept
 * only as the ItemID, one graphic per type. The getter maps any other ID to WestWall, and
 * GetBaseID returns 0 for an unknown type.
 */
using System;
using Server;
using Server.Multis;
using Server.Targeting;
using Server.Network;

namespace Server.Items
{
	public enum StunGasTrapType
	{
		NorthWall,
		WestWall,
		Floor
	}

	public class StunGasTrap : BaseTrap
	{
		[CommandProperty( AccessLevel.GameMaster )]
		public StunGasTrapType Type
		{
			get
			{
				switch ( ItemID )
				{
					case 4412: return StunGasTrapType.NorthWall;
					case 4423: return StunGasTrapType.WestWall;
					case 4520: return StunGasTrapType.Floor;
					default: return StunGasTrapType.WestWall;
				}
			}
			set { ItemID = GetBaseID( value ); }
		}

		public static int GetBaseID( StunGasTrapType type )
		{
			switch ( type )
			{
				case StunGasTrapType.NorthWall: return 4412;
				case StunGasTrapType.WestWall: return 4423;
				case StunGasTrapType.Floor: return 4520;
				default: return 0;
			}
		}

		[Constructable]
		public StunGasTrap() : this( StunGasTrapType.Floor )
		{
			Hue = 1266;
		}

		[Constructable]
		public StunGasTrap( StunGasTrapType type ) : base( GetBaseID( type ) )
		{
			Hue = 1266;
		}

		/// <summary>
		/// It is not passively triggered and has zero range, so it does not fire on mere nearness.
		/// </summary>
		public override bool PassivelyTriggered{ get{ return false; } }
		public override TimeSpan PassiveTriggerDelay{ get{ return TimeSpan.Zero; } }
		public override int PassiveTriggerRange{ get{ return 0; } }
		public override TimeSpan ResetDelay{ get{ return TimeSpan.FromSeconds( 0.0 ); } }

		public override void OnTrigger( Mobile from )
		{
			// Mobiles that HarmItem.ShouldHarm rejects are left untouched.
			if ( !HarmItem.ShouldHarm( from ) )
				return;
			// The gas animation uses the graphic two below the ID of the current Type.
			Effects.SendLocationEffect( Location, Map, GetBaseID( Type ) - 2, 16, 3, GetEffectHue(), 0 );
			Effects.PlaySound( Location, Map, 0x204 );
			from.FixedParticles( 0x374A, 1, 12, 5054, 2301, 7, EffectLayer.Head );
			from.Paralyze( TimeSpan.FromSeconds( 4 ) );
			from.Say( "* A cloud of gas surrounds you. You are paralyzed *" );
		}

		public StunGasTrap( Serial serial ) : base( serial )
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
