/*
 * A stackable scroll that lets a player trade 20 of a weapon's masterpiece points for one point of
 * faster cast recovery, up to 3. Double-clicking checks that the scroll is in the backpack and
 * opens the nested target cursor. The target checks both items again, raises CastRecovery, takes
 * the points and consumes one scroll. The target holds the scroll stack that opened it, and saving
 * writes only a version number after the base item data.
 */
using Server.Targeting;

namespace Server.Items
{
   public class MagesRest : Item
   {
      [Constructable]
      public MagesRest() : this( 1 )
      {
      }

      /// <summary>
      /// Creates a stack of the given size; the parameterless constructor passes 1.
      /// </summary>
      [Constructable]
      public MagesRest( int amount ) : base( 0xE34 )
      {
         Hue = 1151;
         Name = "Scroll of Mage's Rest";
         Weight = 1.0;
         Stackable = true;
         Amount = amount;
      }

      public MagesRest( Serial serial ) : base( serial )
      {
      }

      public override void GetProperties( ObjectPropertyList list )
      {
         base.GetProperties( list );

            list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Faster Cast Recovery (20 Points)"  );
      }

      public override void OnDoubleClick( Mobile from )
      {
         // Targeting starts only when the scroll is inside the user's backpack; otherwise a
         // localized refusal is sent.
         if ( !IsChildOf( from.Backpack ) )
         {
            from.SendLocalizedMessage( 1060640 );
         }
         else
         {
            from.Target = new WeaponTarget( this );
            from.SendMessage( "Empower which weapon?" );
         }
      }

      public override void Serialize( GenericWriter writer )
      {
         base.Serialize( writer );
         
         // Deserialize reads this int right after the base data, so both methods must keep the
         // same order.
         writer.Write( (int) 0 ); // version
      }

      public override void Deserialize( GenericReader reader )
      {
         base.Deserialize( reader );

         int version = reader.ReadInt();
      }

      private class WeaponTarget : Target
      {
         private MagesRest m_MagesRest;

         /// <summary>
         /// The cursor reaches 2 tiles and does not accept ground locations.
         /// </summary>
         public WeaponTarget( MagesRest powder ) : base( 2, false, TargetFlags.None )
         {
            m_MagesRest = powder;
         }

         protected override void OnTarget( Mobile from, object targeted )
         {
            if ( targeted is BaseWeapon )
            {
               BaseWeapon weapon = (BaseWeapon)targeted;
               // Both items are checked again because either may have moved after the cursor
               // opened. If the weapon has 20 or more points but an item is outside the backpack,
               // neither branch below runs and no message is sent.
               if ( weapon.IsChildOf( from.Backpack ) && m_MagesRest.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 20 )
               {
                  // Example: CastRecovery 2 with 20 points becomes 3 with 0 points; a further use
                  // reaches the limit message and keeps the scroll.
                  if ( weapon.Attributes.CastRecovery < 3)
                  {
                     from.FixedParticles( 0x37C4, 1, 8, 0x26BC, 90, 3, EffectLayer.Head );
                     from.FixedParticles( 0x37C4, 1, 8, 0x251E, 90, 4, EffectLayer.Head );
                     from.PlaySound( 0x210 );
                     from.FixedParticles( 0x373A, 1, 17, 0x26AF, 90, 4, EffectLayer.Head );
                     from.PlaySound( 0x244 );
                     weapon.Attributes.CastRecovery += 1;
                     weapon.MasterPiecePoints -= 20;
                     from.SendMessage( "Your weapon gives you the power to recover from spells quicker" );
                     // Removes one scroll from the stack, after the bonus and cost are applied.
                     m_MagesRest.Consume();

                     if ( weapon.Attributes.CastRecovery > 3 )
                        weapon.Attributes.CastRecovery = 3;
                  }
                  else
                  {
                     from.SendMessage( "That item has reached the maximum faster cast recovery allowed" );
                  }
               }
               else if ( weapon.MasterPiecePoints <= 19 )
               {
                  from.SendMessage( "You either don't have enough points or the item is not a Masterpiece" );
               }
            }
            else
            {
               from.SendMessage( "That cannot be empowered" );
            }
         }
      }
   }
}
