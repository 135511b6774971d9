/*
 * Defines a collection quest whose objective is built on the LemonGumdrop type with the number 10
 * and whose reward is a RedFrogHintScroll. Saltanna offers it. The text properties return fixed
 * dialog, and the completion text describes the hint scroll handed out by the constructor.
 */
using Server;
using Server.Mobiles;
using Server.Items;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class TheLemonPledgeQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "The Lemon Pledge";
			}
		}

		public override object Description
		{
			get
			{
				// The literals are joined with + into one string. The second literal ends with
				// "with" and the third begins with a space, so the words stay apart.
				return( "Valganna promised to teach me a new druid spell if I could bring her some lemon gumdrops.<br><br>" +
						"Bring me some lemon gumdrops so that she'll teach me this new spell of hers. I can reward you with" +
						" some helpful information!");
			}
		}

		public override object Refuse
		{
			get
			{
				return "Hmmm guess I'll have to weed the spell out of her then!";
			}
		}

		public override object Uncomplete
		{
			get
			{
				return "Check with another druid in the area. Somebody around here must know where to get lemon gumdrops";
			}
		}

		public override object Complete
		{
			get
			{
				return( "Excellent! I am sure that Valganna will teach me the spell now. Here, take this hint scroll to the location " +
						"of a red frog. My raven familiar informed me of this frog and that a witch was searching for it. Perhaps " +
						"bringing it back to her will yield a reward?" );
			}
		}

		public TheLemonPledgeQuest()
		{
			// This objective uses the same second number, 0x1EA7, as the berry gumdrop objective
			// and differs only in the last number.
			AddObjective( new ObtainObjective( typeof( LemonGumdrop ), "Lemon Gumdrop", 10, 0x1EA7, 0, 53 ) );
			AddReward( new BaseReward( typeof( RedFrogHintScroll ), "A hint scroll" ) );
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state is written first and version 0 second, matching the read order in
			// Deserialize.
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
