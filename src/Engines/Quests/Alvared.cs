/*
 * Creates an elf quest giver that sets its stats, body and worn gear when spawned, offers a single
 * quest type through Quests, and saves only a version number after its base data.
 */
using System;
using Server.Network;
using Server.Items;

namespace Server.Engines.Quests
{
	public class Alvared : MondainQuester
	{
		[Constructable]
		public Alvared() : base( "Alvared", "the druid" )
		{
			// SetSkill gives a value from 60 to 83, so each Alvared gets its own skill level.
			SetSkill( SkillName.Meditation , 60.0, 83.0 );
			SetSkill( SkillName.Focus , 60.0, 83.0 );

		}

		public Alvared( Serial serial ) : base( serial )
		{
		}

		public override void InitBody()
		{
			InitStats( 100, 100, 25 );

			Hue = 0x824E;
			Female = false;

		        Race = Race.Elf;
			Body = 605;
		}

		public override void InitOutfit()
		{
			AddItem( new MaleElvenRobe( 1364) );
			AddItem( new Sandals( ) );
			AddItem( new Obi( 1191) );

			AddItem( new GoldBracelet( ) );
			
			HairItemID = 0x203C;

        		Item item;
       			item = new GnarledStaff();
			item.Hue = 1190;
			// An unmovable staff cannot be taken off the character.
			item.Movable = false;
			AddItem(item);


		}

		public override Type[] Quests
		{ 
			get 
			{ 
				return new Type[]
				{ 
					typeof(MeanSpiritedLadyQuest),
				}; 
			} 
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);

			// The version int comes after the base data, and Deserialize must read it back in the
			// same place.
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
