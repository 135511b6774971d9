/*
 * Creates a female quest giver with her own hair hue. She is dressed and armed on spawn, offers
 * FoulPlantICurseTheeQuest, and saves only a version after her base data.
 */
using System;
using Server.Network;
using Server.Items;

namespace Server.Engines.Quests
{
	public class Grindol : MondainQuester
	{
		[Constructable]
		public Grindol() : base( "Grindol", "the witch" )
		{
			// The skill value is drawn from 60 to 83 for each new Grindol.
			SetSkill( SkillName.Meditation , 60.0, 83.0 );
			SetSkill( SkillName.Focus , 60.0, 83.0 );

		}

		public Grindol( Serial serial ) : base( serial )
		{
		}

		public override void InitBody()
		{
			InitStats( 100, 100, 25 );

			Hue = 0x83EA;
			Female = true;

			Body = 0x191;
		}

		public override void InitOutfit()
		{
			AddItem( new Robe( 1 ) );
			AddItem( new Sandals( ) );
			AddItem( new WizardsHat(1) );

			AddItem( new GoldBracelet( ) );

			HairItemID = 0x203C;
			// HairHue colors the hair picked by HairItemID just above.
			HairHue = 1175;

        		Item item;
       			item = new GnarledStaff();
			item.Movable = false;
			AddItem(item);


		}

		public override Type[] Quests
		{ 
			get 
			{ 
				return new Type[]
				{ 
					typeof(FoulPlantICurseTheeQuest),
				}; 
			} 
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);

			// This version int must match the single ReadInt in Deserialize, in the same position.
			writer.Write((int) 0);

			//Version 0
		}	

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);

			int version = reader.ReadInt();

		}

	}
}
