/*
 * Registers a GameMaster-level command that builds a sample BOD quest reward for a chosen craft,
 * engraves it with the settings used and gives it to the caller.
 */
using System;
using Server.Commands;

namespace Server.Engines.Quests.Bods
{
    public class genbqrewardcommand
    {
        public static void Initialize()
        {
            Server.Commands.CommandSystem.Register("genbqreward", AccessLevel.GameMaster, new CommandEventHandler(genbqreward_OnCommand), true);
        }

        [Usage("genbqreward")]
        [Description("Generates a bod quest reward ")]			
        private static void genbqreward_OnCommand(CommandEventArgs e)
        {
			Mobile from = e.Mobile;
						           
			// Exactly three arguments are required; any other count only prints the usage line.
			if (e.Arguments.Length != 3)
			{
				from.SendMessage("format: genbqreward (smith | tailor | carp | fletching | tinkering) (material amt) (intensity)");
				return;
			}

			string target = e.Arguments[0];

			// Arguments 1 and 2 are read as integers and passed along with two fixed name strings.
			BodQuestType questType = new BodQuestType("resource", "resourcetype", e.GetInt32(1), e.GetInt32(2));

			Item found = null;
			// Matching is exact and case-sensitive, so "Smith" falls through to the invalid-type
			// branch.
			if (target == "smith")
			{
				found = BodQuestType.RandomBlacksmithReward(questType);
			}
			else if (target == "tailor")
			{
				found = BodQuestType.RandomTailorReward(questType);
			}
			else if (target == "carp")
			{
				found = BodQuestType.RandomCarpenterReward(questType);
			}
			else if (target == "fletching")
			{
				found = BodQuestType.RandomFletcherReward(questType);
			}
			else if (target == "tinkering")
			{
				found = BodQuestType.RandomTinkerReward(questType);
			}
			else
			{
				from.SendMessage("Invalid bod quest type");
				return;
			}

			if (found == null)
			{
				from.SendMessage("Unable to generate a reward");
				return;
			}
					
			// The target goes first. For "smith" with PrizeLevel 3 and ResourceAmount 500, it
			// reads "smith Quest Reward - Intensity: 3 Material amt: 500".
			found.Engraving = String.Format("{2} Quest Reward - Intensity: {0} Material amt: {1}", questType.PrizeLevel, questType.ResourceAmount, target);
		
            from.GiveItem(found);
        }
    }
}
