/*
 * Defines a blessed, heavy rock trophy item that adds one extra line to its property list and
 * saves only a version number beyond the base item data.
 */
using Server.Misc;
using Server.Items;
using Server.Network;
using Server.Prompts;
using Server;
using Server.Mobiles;

namespace Server.Items
{
	public class BlackrockElementalChunk : Item
	{
		[Constructable]
		public BlackrockElementalChunk() : base( 6004 )
		{
			Hue = 1175;
			Name = "A chunk of rock from a slain blackrock elemental";
			Weight = 15.0;
			LootType = LootType.Blessed;
		}

		public BlackrockElementalChunk(Serial serial)
			: base(serial)
		{
		}

		public override void GetProperties(ObjectPropertyList list)
		{
			base.GetProperties(list);
			
				// The format string's {0} is filled with "(Decoration)", and the line is appended
				// after the base properties.
				list.Add(1060658, "Magincia Mystery Event 2008 \t{0}", "(Decoration)");	
				
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);

			writer.Write((int) 0);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);

			int version = reader.ReadInt();
		}
	}
}
