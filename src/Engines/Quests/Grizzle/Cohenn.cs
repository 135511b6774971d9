/*
 * A stationary quest NPC that, when a player talks to it, offers GrizzleQuest, reports missing
 * thesis notes, or starts the ending conversation whose reading hands out the reward through
 * GrizzleQuest.GiveRewardTo.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Engines.Quests;
using Server.Gumps;

namespace Server.Engines.Quests.Grizzle
{
	public class Cohenn : BaseQuester
	{
		[Constructable]
		public Cohenn()
		{
			Name = "Master Cohenn";
			Title = "the Librarian";
			Body = 0x191;
			Hue = 0x83EA;

			VirtualArmor = 50;
			CantWalk = true;

			// The hair graphic is picked from eight options and given a random hair hue, and it is
			// made immovable so it cannot be lifted off the NPC.
			Item hair = new Item( Utility.RandomList( 0x203B, 0x203C, 0x203D, 0x2044, 0x2045, 0x2047, 0x2049, 0x204A ) );
			hair.Hue = Utility.RandomHairHue();
			hair.Layer = Layer.Hair;
			hair.Movable = false;
			AddItem( hair );

			AddItem( new Skirt( Utility.RandomNeutralHue() ) );
			AddItem( new Doublet( Utility.RandomNeutralHue() ) );
			AddItem( new Sandals() );
			GoldNecklace GoldNecklace = new GoldNecklace();
			GoldNecklace.Hue = 0;
			GoldNecklace.Movable = false;
			AddItem( GoldNecklace );
			GoldRing GoldRing = new GoldRing();
			GoldRing.Hue = 0;
			GoldRing.Movable = false;
			AddItem( GoldRing );
		}

		public override void OnTalk( PlayerMobile from, bool contextMenu )
		{
			base.Direction = base.GetDirectionTo( from );
			GrizzleQuest Quest;
			Quest = from.Quest as GrizzleQuest;

			if( Quest != null )
			{
				var n = 0;

				// Each note type adds one when any copy is in the backpack, so n counts distinct
				// note types from 0 to 5, and extra copies of one note never raise it.
				n += from.Backpack.GetAmount( typeof( CohennNote1 ) ) > 0 ? 1 : 0;
				n += from.Backpack.GetAmount( typeof( CohennNote2 ) ) > 0 ? 1 : 0;
				n += from.Backpack.GetAmount( typeof( CohennNote3 ) ) > 0 ? 1 : 0;
				n += from.Backpack.GetAmount( typeof( CohennNote4 ) ) > 0 ? 1 : 0;
				n += from.Backpack.GetAmount( typeof( CohennNote5 ) ) > 0 ? 1 : 0;

				if( n < 5 )
				{
					Quest.AddConversation( new NotDoneConversation() );
					return;
				}

				// Reaching this point needs all five notes, and EndConversation's OnRead checks
				// them again before consuming any.
				Quest.AddConversation( new EndConversation() );
				return;
			}

			// The quest object is built even when it is not offered, because it carries
			// DontOfferConversation for players who hold a different quest or whom CanOfferQuest
			// refuses.
			QuestSystem newQuest = new GrizzleQuest( from );
			if (from.Quest == null && QuestSystem.CanOfferQuest( from, typeof(GrizzleQuest)))
			{
				newQuest.SendOffer();
				return;
			}

			newQuest.AddConversation( new DontOfferConversation() );
		} 

		public Cohenn( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
