/*
 * A spike trap that hurts and wounds every living mobile on its tile. One second after triggering
 * the spikes extend, and five seconds later they retract. Both Type and the extended state are
 * kept in ItemID, so the Type setter keeps the current extension and the Extended setter keeps the
 * current type.
 */
using System;
using Server;
using Server.Engines.Quests.Hag;
using Server.Network;
using Server.Spells;

namespace Server.Items
{
	public enum MortalSpikeTrapType
	{
		WestWall,
		NorthWall,
		WestFloor,
		NorthFloor
	}

	  public class MortalSpikeTrap : BaseTrap
   {
      [CommandProperty( AccessLevel.GameMaster )]
      public MortalSpikeTrapType Type
      {
         get
         {
            // Each type has three graphics: the base ID, the base plus one, and the extended ID.
            // WestWall's are 0x1108, 0x1109 and 0x110E, which is 0x1108 plus 6. Any other ID reads
            // as WestWall.
            switch ( ItemID )
            {
               case 0x1108:
               case 0x1109:
               case 0x110E: return MortalSpikeTrapType.WestWall;

               case 0x111B:
               case 0x111C:
               case 0x1121: return MortalSpikeTrapType.NorthWall;

               case 0x119A:
               case 0x119B:
               case 0x119F: return MortalSpikeTrapType.WestFloor;

               case 0x11A0:
               case 0x11A1:
               case 0x11A5: return MortalSpikeTrapType.NorthFloor;

               default: return MortalSpikeTrapType.WestWall;
            }
         }
		 set{ this.ItemID = Extended ? GetExtendedID( value ) : GetBaseID( value ); }
      }
     
     
      public bool Extended
      {
         get{ return ItemID == GetExtendedID( Type ); }
		  set
		  {
			  if ( value )
				  ItemID = GetExtendedID( Type );
			  else
				  ItemID = GetBaseID( Type );
		  }
	  }
      public static int GetBaseID( MortalSpikeTrapType type )
      {
         switch ( type )
         {
            case MortalSpikeTrapType.WestWall:    return 0x1108;
            case MortalSpikeTrapType.NorthWall:    return 0x111B;
            
			case MortalSpikeTrapType.WestFloor:   return 0x119A;
			
			case MortalSpikeTrapType.NorthFloor:    return 0x11A0;
			
            default: return 0;
         }
      }
     
      /// <summary>
      /// Wall types extend by 6 and floor types by 5, so NorthFloor gives 0x11A0 + 5 = 0x11A5. An
      /// unknown type gives 0.
      /// </summary>
      public static int GetExtendedID( MortalSpikeTrapType type )
		{
			return GetBaseID( type ) + GetExtendedOffset( type );
		}

		public static int GetExtendedOffset( MortalSpikeTrapType type )
		{
			switch ( type )
			{
				case MortalSpikeTrapType.WestWall: return 0x006;
				case MortalSpikeTrapType.NorthWall: return 0x006;
				case MortalSpikeTrapType.WestFloor: return 0x005;
				case MortalSpikeTrapType.NorthFloor: return 0x005;
				default: return 0;
			}
		}
     
      [Constructable]
      public MortalSpikeTrap() : this( MortalSpikeTrapType.WestFloor )
      {
         Hue = 2213;
      }
     
      [Constructable]
      public MortalSpikeTrap( MortalSpikeTrapType type ) : base( GetBaseID( type ) )
      {
         Hue = 2213;
      }
     
      public override bool PassivelyTriggered{ get{ return false; } }
      public override TimeSpan PassiveTriggerDelay{ get{ return TimeSpan.Zero; } }
      public override int PassiveTriggerRange{ get{ return 0; } }
      /// <summary>
      /// Six seconds, the same as the one second before extending plus the five the spikes stay
      /// out.
      /// </summary>
      public override TimeSpan ResetDelay{ get{ return TimeSpan.FromSeconds( 6 ); } }
     
      public override void OnTrigger( Mobile from )
      {
          // Only the triggering mobile is checked with ShouldHarm. The loop below hits every
          // living mobile on the tile.
          if ( !HarmItem.ShouldHarm( from ) )
				return;
		  Effects.SendLocationEffect( Location, Map, GetBaseID( Type ) + 1, 18, 3, GetEffectHue(), 0 );
		  Effects.PlaySound( Location, Map, 0x22C );
          // Every living mobile on the trap's own tile takes 3 to 18 damage, in steps of 3, and is
          // wounded.
          foreach ( Mobile m in GetMobilesInRange( 0 ) )
          {
              if ( m.Alive && !m.IsDeadBondedPet )
              { 
		       SpellHelper.Damage( TimeSpan.FromTicks(1), m, null, (Utility.RandomMinMax( 1, 6 ) * 3 ) );
               // The wound lasts six seconds, as long as the reset delay.
               MortalStrike.BeginWound( m, TimeSpan.FromSeconds( 6 ) );
		       m.PlaySound( 0x1E1 );
               m.FixedParticles( 0x37B9, 244, 25, 9944, 31, 0, EffectLayer.Waist );
               m.Say( "* Stepping on the spikes has mortally wounded you * " );
              }
          }
          Timer.DelayCall( TimeSpan.FromSeconds( 1.0 ), new TimerCallback( OnSpikeExtended ) );
      }
     
      public virtual void OnSpikeExtended()
      {
         Extended = true;
         Timer.DelayCall( TimeSpan.FromSeconds( 5 ), new TimerCallback( OnSpikeRetracted ) );
      }
     
      public virtual void OnSpikeRetracted()
      {
         Extended = false;
		 // The retract animation uses the graphic one below the extended ID.
		 Effects.SendLocationEffect( Location, Map, GetExtendedID( Type ) - 1, 6, 3, GetEffectHue(), 0 );
      }

		public MortalSpikeTrap( Serial serial ) : base( serial )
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
		 
		 // Pending extend and retract calls are not saved, so loading always puts the trap back on
		 // its base graphic.
		 Extended = false;
      }
   }
}
