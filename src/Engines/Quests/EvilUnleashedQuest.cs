/*
 * Defines a slay quest whose objective is built on the EvilPumpkin type with the number 50 and
 * whose reward is a PumpkinKingKey. Selena offers it. The text properties return fixed dialog, and
 * the completion text names the key that the constructor hands out.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests
{
	public class EvilUnleashedQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "Evil Unleashed";
			}
		}

		public override object Description
		{
			get
			{
				// The literals are joined with + into one string, and <br><br> starts a new
				// paragraph.
				return( "I'm going to be in so much trouble! I was practicing my hexes in the cemetery when I accidently hit a pumpkin growing there. " +
						"The pumpking grew into an evil kind of 'king' pumpkin. I tried my best to dispel the hex but it kept growing, summoning " +
						"more evil pumpkins my way. I was forced to lock it in the haunted house by the cemetery.<br><br>" +
						"The cemetery is now overrun by these evil pumpkins. I need to get rid of them before any of the other witches " +
						"notice. If you help me out and prove you're strong enough, I'll give you the key to the haunted house so that you " +
						"can hopefully destroy the pumpkin king.");
			}
		}

		public override object Refuse
		{
			get
			{
				return "Shoot, you're refusing? That's just great, now I'll have to find another person to help me get rid of the evil pumpkins.";
			}
		}

		public override object Uncomplete
		{
			get
			{
				return "Just keep at it until you kill all those evil pumpkins. I'm counting on you.";
			}
		}

		public override object Complete
		{
			get
			{
				return "You got rid of the evil pumpkins? Great! Here's the key to the haunted house. Best of luck getting rid of the evil pumpkin king.";
			}
		}

		public EvilUnleashedQuest()
		{
			// Because the objective is keyed to the EvilPumpkin type, changing that type changes
			// which kills the quest tracks.
			AddObjective( new SlayObjective( typeof( EvilPumpkin ), "Evil Pumpkin", 50 ) );
			AddReward( new BaseReward( typeof( PumpkinKingKey ), "A haunted house key (Pumpkin King)" ) );
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state is written first and version 0 after it, and Deserialize reads in that
			// same order.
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
