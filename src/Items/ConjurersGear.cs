/*
 * Sandals and a sash that share the same name style, hue and attribute set of luck, mana
 * regeneration and defense chance. Each saves only a version number on top of its base data.
 */
using Server.Network;
using Server.Mobiles;

namespace Server.Items
{
	public class ConjurersSandals : Sandals
	{
		[Constructable]
		public ConjurersSandals()
		{
			Name = "Conjurer's Sandals";
			Hue = 1461;
			// ConjurersSash below sets the same three values; the two pieces are kept in step by
			// hand.
			Attributes.Luck = 140;
			Attributes.RegenMana = 2;
			Attributes.DefendChance = 5;
		}

		public ConjurersSandals ( Serial serial ) : base( serial )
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


namespace Server.Items
{
	public class ConjurersSash : BodySash
	{
		[Constructable]
		public ConjurersSash()
		{
			Name = "Conjurer's Sash";
			// Same hue and attribute values as the sandals above.
			Hue = 1461;
			Attributes.Luck = 140;
			Attributes.RegenMana = 2;
			Attributes.DefendChance = 5;
		}

		public ConjurersSash ( Serial serial ) : base( serial )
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
