/*
 * Defines a Kryss weapon with fixed attributes, a Fencing bonus and damage that is entirely
 * poison, saved with only a version number after the base weapon data.
 */
using Server;

namespace Server.Items
{
    public class DreadRevenge : Kryss
    {
        public override int LabelNumber{ get{ return 1072092; } } // An Ancient Revenge
        public override int InitMinHits{ get{ return 255; } } // The minimum and maximum hit points cannot reach 255 by normal means.
        public override int InitMaxHits{ get{ return 255; } }
		
        [Constructable]
        public DreadRevenge()
        {
            Weight = 1.0;
            Hue = 2210;
	
			Attributes.AttackChance = 15;
			WeaponAttributes.HitPoisonArea = 30;
			Attributes.WeaponDamage = 50;
			Attributes.WeaponSpeed = 50;
			// Skill bonus slot 0 holds the +20 Fencing bonus.
			SkillBonuses.SetValues( 0, SkillName.Fencing, 20.0 );
			
			// The six element shares add up to 100, and all of it is poison, so the weapon's base
			// physical damage becomes poison damage.
			AosElementDamages.Physical = 0;
			AosElementDamages.Fire     = 0;
			AosElementDamages.Cold     = 0;
			AosElementDamages.Poison   = 100;
			AosElementDamages.Energy   = 0;
			AosElementDamages.Chaos    = 0;
        }

        public DreadRevenge( Serial serial ) : base( serial )
        {
        }

        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );

            // The version is the only extra data, so Deserialize reads one int and has nothing
            // more to restore.
            writer.Write( (int) 0 ); // version
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );

            int version = reader.ReadInt();
        }
    }
}
