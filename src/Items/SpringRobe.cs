/*
 * Defines a fixed robe with cold and physical resistance and hit regeneration.
 */
using Server;

namespace Server.Items
{
	[FlipableAttribute( 0x1F03, 0x1F04 )]
	public class SpringRobe : BaseOuterTorso
	{
		[Constructable]
		public SpringRobe() : base( 0x1F03, 0x486 ) 
		{
			Name = "Springtime Robe"; 
			// Replaces the hue passed to the base constructor, so the robe ends up with this one.
			Hue = 0x4B;
			Weight = 3.0;
			Resistances.Cold = 5;
			Resistances.Physical = 5;
			Attributes.RegenHits = 3;
		}

		public SpringRobe( Serial serial ) : base( serial ) 
		{
		}

		public override void Serialize( GenericWriter writer ) 
		{
			base.Serialize( writer );

			// The version is written as an encoded int, so Deserialize must read it the same way.
			writer.WriteEncodedInt( (int)0 );
		}

		public override void Deserialize( GenericReader reader ) 
		{
			base.Deserialize( reader );

			int version = reader.ReadEncodedInt();
		}
	}
}
