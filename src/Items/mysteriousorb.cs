/*
 * A hued puzzle orb: double-clicking an unsolved orb sends a multi-line riddle and puts a prompt
 * on the player, while a solved orb only reports that it is done. The answer and the solved flag
 * can be edited by GameMasters, and both are saved after the version number. The nested prompt
 * replies with a fixed message to whatever text is entered.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Prompts;

namespace Server.Items
{
    public class mysteriousorb : Item
	{
		private string m_answer;
		private bool m_solved;

		[CommandProperty( AccessLevel.GameMaster )]
        public string answer
		{	get{ return m_answer; } set{ m_answer = value; Modify(); } }

            	[CommandProperty( AccessLevel.GameMaster )]
        	public bool solved
        	{	
			get{ return m_solved; } 
			set{ m_solved = value; Modify(); } 
			
		}	

		public override string DefaultName
		{	get{ return "a Mysterious Orb"; } 
		}
		[Constructable]
		public mysteriousorb(): base( 3631 )
		{	
			Hue = 1287;
		}

		public override void OnDoubleClick( Mobile from )
		{
			// A solved orb stops here, so no riddle is sent and no prompt is set.
			if (solved)
			{
				from.SendMessage("The orb has already been solved!");
				return;
			}
			from.SendMessage("......../... ./..__......./.__.. .._..__\t\n. . . . . . . ./_.... . .../.... ..../........\t\n..../. ......./..__../.__...____\t\nSecond in Aqua, but reverse.\nJust like each word except the last\ncharacter.\nJust like end without the fifth.\n........?:" );
			from.Prompt = new mysteriousorb.orbprompt(  ); 
		}
    
		public mysteriousorb( Serial serial ) : base( serial ) 
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 );
			// Writes the solved flag and then the answer; Deserialize must read them back in this
			// same order.
			writer.Write(m_solved);
			writer.Write(m_answer);
				
		}
          

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int	version = reader.ReadInt(); 
				m_solved = reader.ReadBool();
				m_answer = reader.ReadString();
		}

        
		private class orbprompt : Prompt
		{
			private PlayerVendor m_Vendor;

			public orbprompt()
			{
				
			}

			public override void OnResponse( Mobile from, string text )
			{
				from.SendMessage("....");
			}


		}

	}
}
