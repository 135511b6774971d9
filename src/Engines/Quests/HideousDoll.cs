/*
 * Quest item that opens CrabbyOldCowQuest, which asks for this same HideousDoll type to be
 * delivered to Maple. Only the graphic, name and hue set in the constructor differ from the other
 * quest items here, and the property list adds a fixed timeline note.
 */
using System;
using Server;
using Server.Items;
using Server.Network;
using Server.Mobiles;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class HideousDoll : BaseQuestItem
    {
		public override Type[] Quests{ get { return new Type[]{ typeof(CrabbyOldCowQuest) }; } }
		public override int Lifespan { get { return 3600; } }

		[Constructable]
		public HideousDoll() : base( 0x20F8 )
        {
			Name = "Hideous Doll (Double click for quest)";
			Hue = 1420;
        }

        public HideousDoll(Serial serial) : base(serial)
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
