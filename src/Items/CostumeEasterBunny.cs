/*
 * Provides a wearable costume that, once equipped, swaps the wearer's body and hue for stored
 * values and hides the guild title. Taking it off plays an effect and clears those overrides.
 * Equipping is refused while the wearer is mounted or already transformed. The bunny subclass
 * rolls a random item hue from a fixed list and copies it into the hue override, so the wearer
 * takes on the item's hue. Body and hue overrides are saved under a version number.
 */
using System;
using Server;

namespace Server.Items
{
	public class BaseCostume : Item 
	{
		private int CostumeBodyMod;
		public int CostumeHueMod;
		private string CostumeNameMod;

		[ Constructable ] 
		public BaseCostume( String CostumeName, int CostumeBody, int CostumeHue) : base( 0x19BD ) 
		{
			CostumeBodyMod = CostumeBody;
			CostumeHueMod = CostumeHue;
			Name = CostumeName;
			Layer = Layer.TwoHanded;
			Weight = 4.0;
		}

		public BaseCostume( Serial serial ) : base( serial ) 
		{
		}

		public override bool OnEquip( Mobile from ) 
		{
			if ( from.Mounted )                                  
			{
				from.SendMessage( "You cannot be mounted while wearing your costume!" );
				return false;
			}

			// A nonzero BodyMod means another transform is active. Letting the costume in would
			// overwrite it, and removing the costume would then reset it to 0.
			if ( from.BodyMod != 0 ) 
			{
				from.SendMessage( "You cannot wear the costume while your body is transformed!" );
				return false;
			}

			// The overrides are set only after the base accepts the item, so a refused equip
			// leaves the wearer unchanged.
			if ( base.OnEquip( from ) ) 
			{
				from.BodyMod = CostumeBodyMod;
				from.HueMod = CostumeHueMod;
				from.DisplayGuildTitle = false;
				return true;
			}
			else
				return false;
		}

		public override void OnRemoved( object parent )
		{
			if ( parent is Mobile ) 
			{
				Mobile m = (Mobile)parent;
				m.PlaySound( 0xFA );
				m.FixedEffect( 0x3728, 10, 15 );

				// A body of 0 and a hue of -1 clear the overrides rather than picking a specific
				// body or hue.
				m.BodyMod = 0;
				m.NameHue = -1;
				m.HueMod = -1;
				m.DisplayGuildTitle = true;
			}

			// A wearer with five or more kills is flagged criminal when the costume comes off.
			if ( parent is Mobile && ((Mobile)parent).Kills >= 5 )
				((Mobile)parent).Criminal = true;

			if ( parent is Mobile && ((Mobile)parent).GuildTitle != null )
				((Mobile)parent).DisplayGuildTitle = true;

			base.OnRemoved( parent );
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 1 );

			//Version 1
			writer.Write( CostumeBodyMod );
			writer.Write( CostumeHueMod );
			writer.Write( CostumeNameMod );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();

			//Version 1
			if ( version >= 1 ) 
			{
				// Saves written at version 0 skip these reads and keep the defaults of 0, 0 and
				// null.
				CostumeBodyMod = reader.ReadInt();
				CostumeHueMod = reader.ReadInt();
				CostumeNameMod = reader.ReadString();
			}
		}
	}

	public class CostumeEasterBunny : BaseCostume
	{
		[Constructable]
		public CostumeEasterBunny() : base("Easter Bunny Costume", 0xCD, 0) // Bunny costume
		{
			GenHue();
		}
		
		public void GenHue()
		{
			Hue = Utility.RandomList(0x29, 0x1EF, 0x237, 0x30, 0x83, 0x4B, 0x3E9, 0x491, 0x483, 0x48C, 0x488, 0x48A, 0x8A2, 0x52C, 0x485, 0x554, 0x484, 0x835, 0x501, 0x486, 0x4F2, 0x47E, 0x48F, 0x455, 0x21, 0x58C, 0x66C, 0x54F, 0x48E, 0x48D, 0x494, 0x490, 0x497, 0x480, 0x489, 0x47F, 0x482, 0x481, 0x499);
			CostumeHueMod = Hue;
		}

		public CostumeEasterBunny( Serial serial ) : base( serial )
		{
		}
		
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Easter \t2012" ); // ~1_val~: ~2_val~
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize(writer);
			writer.Write((int) 0);
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
