/*
 * Defines a rooted, blessed NPC that greets players walking into range and summons an
 * ElementalLord when handed an elements champion skull. Any other dropped item is refused with a
 * spoken message.
 */
using System; 
using Server.Items; 
using Server.Gumps; 
using Server.ContextMenus;
using Server.Network;
using Server.Mobiles; 
using Server.Misc; 
using Server.Multis; 
using Server; 
using Server.Engines.CannedEvil;

namespace Server.Mobiles 
{ 
   [CorpseName( "an ore elemental corpse" )] 
    public class elordsummoner : BaseCreature
	{
      [Constructable] 
      public elordsummoner() : base( AIType.AI_Vendor, FightMode.None, 10, 1, 0.2, 0.4 ) 
      { 
         Name = "Servant of the Elemental Lord"; 
         Body = 108; 
         Hue = 334; 
         BaseSoundID = 268;
            CantWalk = true;
            Blessed = true;
        }
        public virtual bool IsInvulnerable { get { return true; } }
        public override bool OnDragDrop(Mobile from, Item dropped)
        {
            // Returns false, declining the drop, when the sender or item is missing, or when the
            // item is anything other than a ChampionSkull of type Elements.
            if (from == null || dropped == null)
                return false;
            
            bool flag = false; 

            ChampionSkull skull; 
            if ( dropped is ChampionSkull ) 
            { 
            skull = (ChampionSkull)dropped; 
            if ( skull.Type == ChampionSkullType.Elements ) 
            flag = true; 
            } 

            if ( !flag ) 
            { 
            Say("This is not what I need to summon the elemental lord!"); 
            return false;
            }

            // The lord always appears at the same fixed point on Felucca, wherever this servant
            // stands.
            ElementalLord elem = new ElementalLord();
            elem.MoveToWorld(new Point3D(2046, 258, 7), Map.Felucca);

            Say( "The elemental lord has been summoned!  Good luck, brave one." ); 

            return true;
        }
        public override void OnMovement( Mobile m, Point3D oldLocation )
        {
            if( m.Alive && m is PlayerMobile )
            {
                PlayerMobile pm = (PlayerMobile) m;

                int size = 6;

                // Speaks once per approach: the player must now be within 6 tiles and less than 16
                // Z apart, while the old location was outside 6 tiles. A step from 7 tiles to 6
                // triggers it; moving from 5 to 4 does not.
                if( m.Alive && ((int)Math.Abs(this.Z - m.Z) < 16) && ( (this.InRange(m,size)) && (this.InRange(oldLocation,size)==false) ) )
                {
                    this.SayTo( (Mobile)pm, "Bring me the skull of the elements, and I shall summon you my lord!" );
                }
            }
        }
        public override bool AutoDispel{ get{ return true; } } 
      public elordsummoner( Serial serial ) : base( serial ) 
      { 
      } 

      public override void Serialize( GenericWriter writer ) 
      { 
         base.Serialize( writer ); 

         writer.Write( (int) 0 ); // version 
      } 

      public override void Deserialize( GenericReader reader ) 
      { 
         base.Deserialize( reader ); 

         int version = reader.ReadInt(); 
      } 
   } 
}
