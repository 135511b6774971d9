/*
 * Quest item that starts the cauldron-return quest. Its Quests list names WheresMyCauldronQuest,
 * whose deliver objective asks for this same AncientCauldron type to be brought to Bathilda. The
 * constructor fixes the graphic, name and hue, and the property list gains a fixed timeline note.
 */
using System;
using Server;
using Server.Items;
using Server.Network;
using Server.Mobiles;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class AncientCauldron : BaseQuestItem
    {
		public override Type[] Quests{ get { return new Type[]{ typeof(WheresMyCauldronQuest) }; } }
		public override int Lifespan { get { return 3600; } }

		[Constructable]
		public AncientCauldron() : base( 0x9ED )
        {
			Name = "Ancient Cauldron (Double click for quest)";
			Hue = 2418;
        }

        public AncientCauldron(Serial serial) : base(serial)
        {
        }
		
		public override void GetProperties(ObjectPropertyList list)
        {
			base.GetProperties(list);
			list.Add(1060658, "Timeline \tTo be deleted after Halloween Event");
		}
		
		public override void Serialize( GenericWriter writer )
        {
			base.Serialize( writer );
			// Version 0 is written after the base data, and Deserialize must read it back in the
			// same order.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
        {
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
