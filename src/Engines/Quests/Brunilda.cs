/*
 * Builds a female quest giver with a fixed hue, robe, hat, bracelet and locked staff, offering
 * IfOnlyIHadTheTimeQuest; its saved data is the base data plus a version int.
 */
using System;
using Server.Network;
using Server.Items;

namespace Server.Engines.Quests
{
	public class Brunilda : MondainQuester
	{
		[Constructable]
		public Brunilda() : base( "Brunilda", "the potion brewer" )
		{
			// Each skill gets a value between 60 and 83, rolled separately for every Brunilda.
			SetSkill( SkillName.Meditation , 60.0, 83.0 );
			SetSkill( SkillName.Focus , 60.0, 83.0 );

		}

		public Brunilda( Serial serial ) : base( serial )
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
			AddItem( new WizardsHat( 1 ) );

			AddItem( new GoldBracelet( ) );

			HairItemID = 0x203C;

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
					typeof(IfOnlyIHadTheTimeQuest ),
				}; 
			} 
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);

			// Deserialize must read this int straight after base.Deserialize, or the stream falls
			// out of step.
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
