/*
 * Defines a gold ring with a fixed name and hue. It grants +20 Magery and +20 Focus, 20 spell
 * damage, and hit and mana regeneration, and it saves only a version number beyond the base ring.
 */
using Server;

namespace Server.Items
{
	public class CrystalineRing : GoldRing
	{
	   [Constructable]
      public CrystalineRing()
      {
				Name = "Crystaline Ring";
				Hue = 1173;
				// Skill bonus slots 0 and 1 hold separate skills, so reusing a slot index would
				// replace the earlier bonus.
				SkillBonuses.SetValues( 0, SkillName.Magery, 20 );
				SkillBonuses.SetValues( 1, SkillName.Focus, 20 );
				Attributes.SpellDamage = 20;
				Attributes.RegenHits = 5;
				Attributes.RegenMana = 3;
	   }

      	public CrystalineRing( Serial serial ) : base( serial )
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
