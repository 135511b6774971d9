/*
 * Quest-giving NPC for the random kill quest. It is created with random skin, gender, name,
 * clothing, hair and some gold. Talking to it offers the quest to players who have none. When a
 * player on this quest has completed the kill objective, talking queues the end dialogue, so the
 * reward comes through that dialogue.
 */
using Server;
using Server.Mobiles;
using Server.Items;
using Server.Gumps;

namespace Server.Engines.Quests.RandomKillQuest
{
	public class RandomKillQuestGiver : BaseQuester
	{
		public override bool ClickTitle { get { return true; } }
		public override bool IsActiveVendor { get { return true; } }
		public override bool DisallowAllMoves { get { return false; } }

		public override void InitSBInfo()
		{
		}

		[Constructable]
		public RandomKillQuestGiver() : base( "the pest controller" )
		{
		}

		public RandomKillQuestGiver( Serial serial ) : base( serial )
		{
		}

		public override void InitBody()
		{
			// Sets the NPC's stats to 100, 100 and 25 before the body is chosen.
			base.InitStats(100, 100, 25);
			this.Hue = Utility.RandomSkinHue();
			
			// The assignment inside the condition sets Female at random, then picks body 401 with
			// a female name or body 400 with a male name.
			if( this.Female = Utility.RandomBool() )
			{
				this.Body = 401;
				this.Name = NameList.RandomName( "female" );
			}
			else
			{
				this.Body = 400;
				this.Name = NameList.RandomName( "male" );
			}

		}

		public override void InitOutfit()
		{
			AddItem( new FancyShirt( Utility.RandomNeutralHue() ) );
			AddItem( new ShortPants( Utility.RandomNeutralHue() ) );
			AddItem( new Boots( Utility.RandomNeutralHue() ) );
			Utility.AssignRandomHair( this );

			// Adds 200 to 250 gold to the NPC's pack.
			PackGold( 200, 250 );
		}

		public override bool CanTalkTo( PlayerMobile to )
		{
			return true;
		}

		/// <summary>
		/// Players on some other quest get no response here.
		/// </summary>
		public override void OnTalk( PlayerMobile player, bool contextMenu )
		{
			QuestSystem qs = player.Quest;
			if ( qs == null )
			{
				if ( QuestSystem.CanOfferQuest( player, typeof( RandomKillQuest ) ) )
				{
					// Turns the NPC toward the player before sending the offer.
					this.Direction = this.GetDirectionTo( player );
					new RandomKillQuest( player, this ).SendOffer();
				}
			}
			else if ( qs is RandomKillQuest )
			{
				RandomKillQuest bq = (RandomKillQuest)qs;

				// Acts only once the KillObjective exists and is completed.
				QuestObjective obj = bq.FindObjective( typeof( KillObjective ) );
				if ( obj != null && obj.Completed )
				{
					bool queued = false;

					// Scans the queued conversations so that repeated talks add EndConversation at
					// most once.
					foreach ( QuestConversation conv in bq.Conversations )
					{
						if ( conv is EndConversation )
							queued = true;
					}

					if ( !queued )
						bq.AddConversation( new EndConversation() );
				}
			}
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			// ReadInt matches the plain Write of the version above.
			int version = reader.ReadInt();
		}
	}
}
