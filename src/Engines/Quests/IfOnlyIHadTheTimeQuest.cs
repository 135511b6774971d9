/*
 * Runs a gathering quest with six item objectives and one reward. The text properties give the
 * quest window's wording for offer, refusal, unfinished and finished states. The constructor adds
 * the objectives one after another and then the reward. Serialization writes only a version after
 * the base quest data.
 */
using Server.Network;
using Server.Items;
using Server.Mobiles;
using Server;
using Server.Targeting;

namespace Server.Engines.Quests
{
	public class IfOnlyIHadTheTimeQuest : BaseQuest
	{
		public override object Title
		{
			get
			{
				return "If Only I Had The Time";
			}
		}
		public override object Description
		{
			get
			{
				// The <br> tags in these strings mark line breaks in the quest text.
				return "So many orders, so many orders. Why is it all the other witches feel the need to place their potion orders last minute! " +
				"It is so aggravating, now I don't even have time to collect these ingredients.<br><br>" +
				"You there! Yes, you with the funny looking face. Go out and collect these ingredients for me and I'll repay you for your deed.<br><br>" +
				"What's that, why should you help me? Great goblins, the tongue on you youngsters these days!<br><br>" +
				"Tell you what, if you help me gather these ingredients, I'll give you this druid seal I found. It's got to be worth at " +
				"least a million gold, just keep it away from that creepy boatman!";
			}
		}
		public override object Refuse
		{
			get
			{
				return "I'm hardly surprised you'd refuse. Well then, quit pestering me! I've got work to do. ";
			}
		}
		public override object Uncomplete
		{
			get
			{
				return "Did you get all those ingredients? No? It's a simple task, just kill the monsters around here and search " +
				"their corpses for the ingredients on my list. Quit wasting time.";
			}
		}
		public override object Complete
		{
			get
			{
				return "Took you long enough to get all these ingredients! I am grateful you went out and got these ingredients though, don't get me wrong.<br><br>" +
				"Here, take this seal as your reward. Maybe that boatman will do something for you if you show him that seal. Either that or he'll tear the skin off your face. Either way I'm sure you'll enjoy it.";
			}
		}
		public IfOnlyIHadTheTimeQuest()
		{
			// The six objectives each ask for one item of the named type; the strings label them,
			// and the last three numbers of each go straight to ObtainObjective.
			AddObjective(new ObtainObjective(typeof(LycanClaw), "Lycan's Claw", 1, 0xe02, 0, 1157));
			AddObjective(new ObtainObjective(typeof(RavenWing), "Raven's Wing", 1, 0xF78, 0, 1175));
			AddObjective(new ObtainObjective(typeof(RotwormSlime), "Rotworm Slime", 1, 0x1CF2, 0, 2101));
			AddObjective(new ObtainObjective(typeof(CarrionCreeperSpine), "Carrion Creeper Spine", 1, 0x1B1C, 0, 1155));
			AddObjective(new ObtainObjective(typeof(CrowFeather), "Crow Feather", 1, 0x1E86, 0, 1175));
			AddObjective(new ObtainObjective(typeof(OogleyBoogleyEye), "Oogley Boogley Eye", 1, 0x186a, 0, 2075));

			// The single reward is a DruidSeal, a blessed item with its own name and hue.
			AddReward( new BaseReward( typeof( DruidSeal ), "A druid seal" ) );
		}


		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// The version int comes right after the base data, and Deserialize reads it from the
			// same spot.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
