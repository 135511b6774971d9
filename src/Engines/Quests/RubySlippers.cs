/*
 * Quest item that opens CurseYouDorothyQuest, the quest whose objective asks for this same
 * RubySlippers type to be delivered to Grindol. The constructor fixes the graphic, name and hue,
 * and the property list gets a fixed timeline note. Serialization writes only a version number
 * after the base data.
 */
using System;
using Server;
using Server.Items;
using Server.Network;
using Server.Mobiles;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class RubySlippers : BaseQuestItem
    {
		public override Type[] Quests{ get { return new Type[]{ typeof(CurseYouDorothyQuest) }; } }
		public override int Lifespan { get { return 3600; } }

		[Constructable]
		public RubySlippers() : base( 0x170E )
        {
			Name = "Ruby Slippers (Double click for quest)";
			Hue = 39;
        }

        public RubySlippers(Serial serial) : base(serial)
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
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
        {
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
