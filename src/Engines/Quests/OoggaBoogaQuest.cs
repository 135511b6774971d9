/*
 * Defines a collection quest whose objective is built on the BlackLicorice type with the number 10
 * and whose reward is an OogleyBoogleyEye. Oak offers it. The text properties return fixed dialog,
 * and the Uncomplete text points players toward other quests that give candy.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public class OoggaBoogaQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Oogga Booga";
			}
		}

		public override object Description
		{
			get
			{
				// The literals are joined with + into one string, and <br><br> starts a new
				// paragraph.
				return( "Hey! I heard you were looking for an oogley boogley eye from the Oogga Booga monster. Those have been extinct for " +
						"ages so you'll have a hard time finding one.<br><br>My mother, Tabitha the witch, has a collection of " +
						"specimens in the basement. I can grab you one of these eyes if you get me some candy" );
			}
		}

		public override object Refuse
		{
			get
			{
				return "I'm putting my neck on the line to get one of those eyes for you. Getting candy shouldn't be too hard";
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
				return "Great, that's exactly what I wanted! Here's the eye you were looking for";
			}
		}

		public OoggaBoogaQuest()
		{
			// The ObtainObjective gets the item type, a display name, 10 and three further
			// numbers, which are passed as they stand.
			AddObjective( new ObtainObjective( typeof( BlackLicorice ), "Black Licorice", 10, 0xF8A, 0, 1175 ) );
			AddReward( new BaseReward( typeof( OogleyBoogleyEye ), "An oogley boogley eye" ) );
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
