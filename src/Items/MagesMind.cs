/*
 * A stackable scroll that lets a player trade 15 of a weapon's masterpiece points for one point of
 * bonus intelligence. Double-clicking checks that the scroll is in the backpack and opens the
 * nested target cursor. The target checks both items again, applies the bonus and consumes one
 * scroll. The target holds the scroll stack that opened it, and saving writes only a version
 * number after the base item data.
 */
using Server.Targeting;

namespace Server.Items
{
   public class MagesMind : Item
   {
      [Constructable]
      public MagesMind() : this( 1 )
      {
      }

      /// <summary>
      /// Creates a stack of the given size; the parameterless constructor passes 1.
      /// </summary>
      [Constructable]
      public MagesMind( int amount ) : base( 0xE34 )
      {
         Hue = 1160;
         Name = "Scroll of Mage's Mind";
         Weight = 1.0;
         Stackable = true;
         Amount = amount;
      }

      public MagesMind( Serial serial ) : base( serial )
      {
      }

      public override void GetProperties( ObjectPropertyList list )
      {
         base.GetProperties( list );

            list.Add( 1060658, "Masterpiece Bonus \t{0}", "+1 Intelligence Increase (10 Points)"  );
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
         
         // Deserialize reads this int right after the base data, so the two methods must keep the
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
         private MagesMind m_MagesMind;

         /// <summary>
         /// The cursor reaches 2 tiles and does not accept ground locations.
         /// </summary>
         public WeaponTarget( MagesMind powder ) : base( 2, false, TargetFlags.None )
         {
            m_MagesMind = powder;
         }

         protected override void OnTarget( Mobile from, object targeted )
         {
            if ( targeted is BaseWeapon )
            {
               BaseWeapon weapon = (BaseWeapon)targeted;
               // Both items are checked again because either may have moved after the cursor
               // opened. If the weapon has 15 or more points but an item is outside the backpack,
               // neither branch below runs and no message is sent.
               if ( weapon.IsChildOf( from.Backpack ) && m_MagesMind.IsChildOf( from.Backpack ) && weapon.MasterPiecePoints >= 15 )
               {
                  // Example: BonusInt 9 with 40 points becomes 10 with 25 points; a further use
                  // reaches the limit message and keeps the scroll.
                  if ( weapon.Attributes.BonusInt < 10)
                  {
                     from.FixedParticles( 0x37C4, 1, 8, 0x26BC, 90, 3, EffectLayer.Head );
                     from.FixedParticles( 0x37C4, 1, 8, 0x251E, 90, 4, EffectLayer.Head );
                     from.PlaySound( 0x210 );
                     from.FixedParticles( 0x373A, 1, 17, 0x26AF, 90, 4, EffectLayer.Head );
                     from.PlaySound( 0x244 );
                     weapon.Attributes.BonusInt += 1;
                     weapon.MasterPiecePoints -= 15;
                     from.SendMessage( "Your weapon increases your intelligence" );
                     // Removes one scroll from the stack, after the bonus and cost are applied.
                     m_MagesMind.Consume();

                     if ( weapon.Attributes.BonusInt > 15 )
                        weapon.Attributes.BonusInt = 15;
                  }
                  else
                  {
                     from.SendMessage( "That item has reached the maximum intelligence increase allowed" );
                  }
               }
               else if ( weapon.MasterPiecePoints <= 14 )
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
