/*
 * Obtain quest offered by Valganna. The constructor adds one ObtainObjective for 15
 * WhiteChocolateTruffle and one reward, DruidLuckPendant. The text properties return fixed
 * strings, and serialization writes only a version number after the base data.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Regions;
using Server.Engines.Quests;

namespace Server.Engines.Quests
{
	public class WhiteAsSnowQuest : BaseQuest
    {
		public override object Title { get { return "White As Snow"; } }

		public override object Description
        {
			get
			{
				// Two literals joined with plus. The second begins with a space so the sentences
				// do not run together, and a pair of break tags opens the next paragraph.
				return "I simply MUST have some white chocolate truffles! It has been ages since I've eaten one, I've completely forgotten what they taste like. The only thing I remember is they were a beautiful white color." +
                       " One might say they were as white as snow!<br><br>Bring me these chocolate truffles and I shall reward you with a pendant. We druids carry them around with us for good luck!"; 
            }
        }
	
		public override object Refuse
        {
			get
			{ 
				return "Alright. If you find some white chocolate truffles, do return.";
            }
        }
		
		public override object Uncomplete
        {
			get
			{ 
				return "Check with another druid in the area. Somebody around here must know where to get white chocolate truffles.";
            }
        }
		
		public override object Complete
        {
			get
			{ 
				return "Hmmm they aren't quite as delicious as I remember. In fact, I still think I prefer lemon gumdrops. Oh well, here's the good luck pendant I promised."; 
			}
        }

	    public WhiteAsSnowQuest()
        {
            // Same argument shape as TaffyForCluesQuest's objective: the type, a display name and
            // a count of 15, then 0x0F7F, 0 and 1150, passed through as given.
            AddObjective(new ObtainObjective(typeof(Server.Items.WhiteChocolateTruffle), "White Chocolate Truffle", 15, 0x0F7F, 0, 1150));
			AddReward(new BaseReward(typeof(Server.Items.DruidLuckPendant), "A druid luck pendant"));
        }
		
		public override void Serialize(GenericWriter writer)
        {
			base.Serialize(writer);
			writer.Write((int)0);
		}

		public override void Deserialize(GenericReader reader)
        {
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
	}
}
