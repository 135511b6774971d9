/*
 * Defines the fur item that the Grobu quest counts and consumes, plus four wall-drawing addons
 * built from fixed graphic tiles. The quest looks the fur up by its exact type, so its backpack
 * checks depend on this class. Each addon places its tiles at offsets from its own location, and
 * every class here writes a version number of 0 after its base data.
 */
namespace Server.Items
{
    public class GrobusFur : Item
    {
        [Constructable]
        public GrobusFur()
            : base(0x11F4)
        {
            Name = "Grobu's Fur";
			Hue = 1175;
			Weight = 5.0;
        }

        public GrobusFur(Serial serial)
            : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            // The version is read back to keep the stream aligned with Serialize but is not
            // otherwise used.
            int version = reader.ReadInt();
        }
    }

public class CaveDrawingAnimalAddon : BaseAddon
{
	[Constructable]
		public CaveDrawingAnimalAddon()
		{
			// Four tiles laid out as a 2 by 2 square, with x offsets 0 and 1, y offsets 0 and 1,
			// all at height 0.
			AddComponent( new AddonComponent( 0x2F74 ), 0, 0, 0 );
			AddComponent( new AddonComponent( 0x2F70 ), 1, 0, 0 );
			AddComponent( new AddonComponent( 0x2F73 ), 0, 1, 0 );
			AddComponent( new AddonComponent( 0x2F6F ), 1, 1, 0 );
		}

	public CaveDrawingAnimalAddon( Serial serial ) : base( serial )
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

public class CaveDrawingCrossAddon : BaseAddon
{
	[Constructable]
		public CaveDrawingCrossAddon()
		{
			// Uses the same 2 by 2 layout as the animal drawing with a different set of tiles.
			AddComponent( new AddonComponent( 0x2FA4 ), 0, 0, 0 );
			AddComponent( new AddonComponent( 0x2FA3 ), 1, 0, 0 );
			AddComponent( new AddonComponent( 0x2FA0 ), 0, 1, 0 );
			AddComponent( new AddonComponent( 0x2F9F ), 1, 1, 0 );
		}

	public CaveDrawingCrossAddon( Serial serial ) : base( serial )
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

public class CaveDrawingScribblesAddon : BaseAddon
{
	[Constructable]
		public CaveDrawingScribblesAddon()
		{
			AddComponent( new AddonComponent( 0x2FB0 ), 0, 0, 0 );
			AddComponent( new AddonComponent( 0x2FAF ), 1, 0, 0 );
			AddComponent( new AddonComponent( 0x2FAC ), 0, 1, 0 );
			AddComponent( new AddonComponent( 0x2FAB ), 1, 1, 0 );
		}

	public CaveDrawingScribblesAddon( Serial serial ) : base( serial )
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

public class CaveDrawingTroglodyteAddon : BaseAddon
{
	[Constructable]
		public CaveDrawingTroglodyteAddon()
		{
			// Only two tiles in a single row, at x offsets 0 and 1; the first graphic is the same
			// one used at the origin of the cross drawing.
			AddComponent( new AddonComponent( 0x2FA4 ), 0, 0, 0 );
			AddComponent( new AddonComponent( 0x2FA7), 1, 0, 0 );
		}

	public CaveDrawingTroglodyteAddon( Serial serial ) : base( serial )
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
