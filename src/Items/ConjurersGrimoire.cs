/*
 * A spellbook with a fixed hue, a silver slayer, and strength, hit regeneration, hit chance and
 * weapon damage bonuses, saved as base data plus a version number.
 */
using Server.Network;
using Server.Items;
using Server.Mobiles;

namespace Server.Items
{
	public class ConjurersGrimoire : Spellbook
	{
		public override int LabelNumber{ get{ return 1094799; } } // Conjurer's Grimoire

		[Constructable]
		public ConjurersGrimoire()
		{
			Hue = 1461;
			Slayer = SlayerName.Silver;
			Attributes.BonusStr = 1;
			Attributes.RegenHits = 2;
			Attributes.AttackChance = 10;
			Attributes.WeaponDamage = 20;
		}

		public ConjurersGrimoire( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Writes version 2; Deserialize reads the number back but does not branch on it.
			writer.Write( (int) 2 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
