/*
 * Quest item that opens CrystalWhereArtThouQuest, which asks for this same type to be handed to
 * Mathilda. The constructor sets the graphic and name and sets Hue to 0 explicitly. GetProperties
 * appends a fixed timeline note, and serialization adds only a version number.
 */
using System;
using Server;
using Server.Items;
using Server.Network;
using Server.Mobiles;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class MathildasCrystalBall : BaseQuestItem
    {
		public override Type[] Quests{ get { return new Type[]{ typeof(CrystalWhereArtThouQuest) }; } }
		public override int Lifespan { get { return 3600; } }

		[Constructable]
		public MathildasCrystalBall() : base( 0xE2E )
        {
			Name = "Crystal Ball (Double click for quest)";
			Hue = 0;
        }

        public MathildasCrystalBall(Serial serial) : base(serial)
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
