/*
 * Builds the quest giver who offers BattleOfTheWitchesQuest, with her body, clothes, white-hued
 * hair and fixed staff set on spawn; saved data is the base data plus a version.
 */
using System;
using Server.Network;
using Server.Items;

namespace Server.Engines.Quests
{
	public class Helena : MondainQuester
	{
		[Constructable]
		public Helena() : base( "Helena", "the hex writer" )
		{
			// Each skill is set to a value from 60 to 83, so levels vary between spawns.
			SetSkill( SkillName.Meditation , 60.0, 83.0 );
			SetSkill( SkillName.Focus , 60.0, 83.0 );

		}

		public Helena( Serial serial ) : base( serial )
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
			AddItem( new Robe( 1) );
			AddItem( new Sandals( ) );
			AddItem( new WizardsHat(1) );

			AddItem( new GoldBracelet( ) );

			HairItemID = 0x203C;
			HairHue = 1153;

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
					typeof(BattleOfTheWitchesQuest),
				}; 
			} 
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);

			// Deserialize reads this int right after the base data; both sides have to keep that
			// order.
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
