/*
 * Defines a collection quest whose objective is built on the MilkChocolateTruffle type with the
 * number 25 and whose reward is a CostumeWerewolf. Maple offers it. The text properties return
 * fixed dialog, and the Uncomplete text points players toward other quests that give candy.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public class TrufflesGaloreQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Truffles Galore";
			}
		}

		public override object Description
		{
			get
			{
				// The literals are joined with + into one string, so their indentation does not
				// reach the text. <br><br> starts a new paragraph.
				return( "I'm so hungry, I could eat an entire box of milk chocolate truffles. I really could live off of those things!" +
			            "<br><br>Hey, if you bring me enough truffles you can have this Halloween costume I bought in DreadDale. " +
				        "It's pretty unique, I haven't seen anyone else with one of these this year." );
			}
		}

		public override object Refuse
		{
			get
			{
				return "Boooooo I really wanted those truffles.";
			}
		}

		public override object Uncomplete
		{
			get
			{
				return "If you're looking for candy, some of the other witches might offer you some quests with a bag of candy as the reward.";
			}
		}

		public override object Complete
		{
			get
			{
				return( "<i>The young witch devours the truffles before your very eyes.</i><br><br>" +
					    "Ohhhh thank you! Here take my Halloween costume, I don't need it anymore."   );
			}
		}

		public TrufflesGaloreQuest()
		{
			// The ObtainObjective gets the item type, a display name, 25 and three further
			// numbers, which are passed as they stand.
			AddObjective( new ObtainObjective( typeof( MilkChocolateTruffle ), "Milk Chocolate Truffle", 25, 0xF7F, 0, 1192 ) );
			AddReward( new BaseReward( typeof( CostumeWerewolf ), "A werewolf costume" ) );
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state is written before version 0, and Deserialize must read in that same
			// order.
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
