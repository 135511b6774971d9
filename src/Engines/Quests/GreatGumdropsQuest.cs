/*
 * Defines a collection quest whose objective is built on the BerryGumdrop type with the number 10
 * and whose reward is a SorceressOfTheNightKey. Tavared offers it. The text properties return
 * fixed dialog, and the long description is built from several joined literals.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public class GreatGumdropsQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Great Gumdrops!";
			}
		}

		public override object Description
		{
			get
			{
				// The literals are joined with + into one string, so their uneven indentation does
				// not reach the text. Each <br><br> starts a new paragraph.
				return( "The Sorceress of the Night is a terrible foe. For ages, she's plagued us druids with her wickedness. " +
					    "She grew so powerful that we were forced to seal her in the building to the west. We lost many druids in " +
				        "the process.<br><br>" +
                        "Even now, she continues to plague us with these spirits of those we've lost. Now the ladies of the mist are " +
						"cursed to sap the life from this area.<br><br>"  +
                        "To protect those outside the Land of Mist, we were forced to destroy the bridge to this area and seal ourselves into " +
				        "seclusion to contain the curse upon this land. It was the only way to prevent it from spreading.<br><br>" +
                        "If you are brave and strong, join us in the battle to destroy the Sorceress of the Night. Retrieve for me some " +
					    "berry gumdrops. Alvared cannot be pursuaded to give them out to anyone but if you can find a way to do so, then " +
					    "your mind is strong willed and capable to outwit the sorceress." );
			}
		}

		public override object Refuse
		{
			get
			{
				return "This battle is not for the faint hearted. I completely understand your refusal";
			}
		}

		public override object Uncomplete
		{
			get
			{
				return "Alvared holds the berry gumdrops. Find a way to convince him to give them to you";
			}
		}

		public override object Complete
		{
			get
			{
				return( "You are indeed a strong minded individual. Being able to convince Alvared to give these to you was no easy task. " +
						"Take this key and join us in the battle to destroy the Sorceress of the Night!" );
			}
		}

		public GreatGumdropsQuest()
		{
			// The ObtainObjective gets the item type, a display name, 10 and three further
			// numbers, passed as they stand. The second of those numbers, 0x1EA7, is also used by
			// the lemon gumdrop objective.
			AddObjective( new ObtainObjective( typeof( BerryGumdrop ), "Berry Gumdrop", 10, 0x1EA7, 0, 1324 ) );
			AddReward( new BaseReward( typeof( SorceressOfTheNightKey ), "A haunted house key (Sorceress of the Night)" ) );
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state is written before version 0, matching the read order in Deserialize.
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
