/*
 * Runs the quest giver for the slime quest. When a player walks into her speaking range, she
 * either recruits them or gives a random hint, depending on whether they carry an EmptySlimeBasin.
 * Double-clicking her or choosing her context menu entry opens the quest gump, which hands out the
 * empty basin. If a FullSlimeBasin is in the backpack, it is instead swapped for a PigmentBottle,
 * which goes to the backpack or, failing that, the bank box.
 */
using System;
using Server.Items;
using Server.ContextMenus;
using Server.Gumps;
using Server.Network;
using Server.Targeting;
using Server.Prompts;
using System.Collections.Generic;
using Server.Mobiles;
using Server.Regions;
using Server.Spells;
using Server.Misc;
using Server.Accounting;

namespace Server.Mobiles
{
    [CorpseName( "The corpse of poor Lydia" )]
	public class LydiaTheSlimeResearcher : BaseCreature
	{
        /// <summary>
        /// Time of her last line, shared by all players. It starts at DateTime.MinValue and is
        /// never saved, so the first approach after creation or a load passes the delay check.
        /// </summary>
        private DateTime m_Spoken;
        public override bool ClickTitle { get { return false; } }
		
		public virtual int AutoTalkRange { get { return -1; } } // Range a player must get to activate my auto talk

		public virtual int AutoSpeakRange { get { return 10; } }
        public virtual TimeSpan SpeakDelay { get { return TimeSpan.FromSeconds( 10.0 ); } }

		[Constructable]
		public LydiaTheSlimeResearcher() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
		{
			Name = "Lydia the Slime Researcher";
			
			HairItemID = 12239;
			HairHue = 1165;
			
			VirtualArmor = 50;
			Blessed = true;
			
			Race = Race.Elf;
			
			Body = 606;
			Female = true;
			Hue = 33768;
			
			Robe robe = new Robe();
			robe.Hue = 1153;
			AddItem( robe );
			
			Sandals sandals = new Sandals();
			sandals.Hue = 1165;
			AddItem( sandals );
		}

		public LydiaTheSlimeResearcher( Serial serial )
			: base( serial )
		{
			
		}

        public virtual void Advertise()
		{
			Say( "Aha! You look like you're ready for action! Care to help me out?" );
		}

        public virtual void GiveHint()
		{
 			// RandomMinMax covers 0 through 6 here, giving seven equally likely lines that match
 			// the seven cases.
 			switch ( Utility.RandomMinMax( 0, 6 ) )
			{
				case 0: Say( "Try approaching villagers and other people in different facets. They might know where to find acid slimes" ); break;
				case 1: Say( "The acid slime spawning time is strange. It seems as though once one is killed, it will take about a day or so for another to appear" ); break;
				case 2: Say( "I've only seen a few acid slimes before so be sure to check each facet. My research indicates there are 5 acid slimes per facet" ); break;
				case 3: Say( "Some of the slimes are a bit devious and rare. My research indicates that there are 10 common, 5 uncommon and 10 rare slime hues" ); break;
				case 4: Say( "I have no doubt that people have seen these acid slimes. With so many villagers I assume at least 25 have witnessed an acid slime before" ); break;
				case 5: Say( "Be careful when damaging the slime's membrane. Some of that pigmented blood may permanently dye your weapon or spellbook" ); break;
				case 6: Say( "Each person who contributes enough damage to the kill will be able to fill 1 empty slime basin. Make sure you're close enough once it dies, the pigmented blood disolves quickly" ); break;
			}
		}

        public override void OnMovement( Mobile m, Point3D oldLocation )
        {
            // Dead or hidden players and non-player mobiles are filtered out before any range
            // test.
            if( m.Alive && !m.Hidden && m is PlayerMobile )
            {
                PlayerMobile pm = (PlayerMobile)m;
                int talkRange = this.AutoTalkRange;
                int speakRange = this.AutoSpeakRange;

                // She speaks only when a player crosses the 10-tile boundary inward and at least
                // SpeakDelay has passed. For example, a step from 11 tiles to 10 tiles away
                // triggers a line; moving around at 5 tiles does not, because the old location was
                // already in range.
                if ( speakRange >= 0 && this.InRange( m, speakRange ) && !this.InRange( oldLocation, speakRange ) && DateTime.Now >= m_Spoken + SpeakDelay )
                {
                    if (m.Alive && m is PlayerMobile)
                    {
                        PlayerMobile focustarget = (PlayerMobile)m;
                        Item yellow_amp = focustarget.Backpack.FindItemByType(typeof(EmptySlimeBasin));
                        // Players without an empty basin get the pitch; players already carrying
                        // one get a hint instead.
                        if (yellow_amp == null)
                        {
                            Advertise();
                        }
                        else
                        {
                            GiveHint();
                        }
                    }
                    // Because the timestamp is shared, one greeting silences her for every player
                    // for the next ten seconds.
                    m_Spoken = DateTime.Now;
                }
            }
        }

        public override void OnDoubleClick(Mobile m)
        {
            if( m.Alive && m is PlayerMobile )
            {
                PlayerMobile player = (PlayerMobile)m;
                // A full basin in the pack means the quest is being turned in; otherwise the quest
                // offer is shown again.
                Item yellow_amp = player.Backpack.FindItemByType(typeof(FullSlimeBasin));
                if ( yellow_amp == null )
                {
                    player.SendGump( new LydiaTheSlimeResearcherQuestGump( player ) );
                }
                else
                {
                    player.SendMessage("Thank you! Here's your reward as promised. Speak to me again if you are venturing out for more slimes.");

                    FullSlimeBasin quest_item = (FullSlimeBasin)yellow_amp;

                    // The reward takes the basin's hue and label, so the dye matches the slime
                    // that filled it.
                    Item Dye_Bottle = new PigmentBottle( quest_item.Hue, quest_item.colorname, 3 );
                    Container quest_pack = player.Backpack;
                    // A missing pack or a refused drop sends the bottle to the bank box. The basin
                    // is deleted on both branches, so each full basin is redeemed once.
                    if (quest_pack == null || !quest_pack.TryDropItem(player, Dye_Bottle, false))
                    {
                        player.SendMessage("As your pack is full, an item has been placed in your bank box");
                        player.BankBox.DropItem(Dye_Bottle);
                        yellow_amp.Delete();
                    }
                    else
                    {
                        player.SendMessage("An item has been placed in your backpack");
                        yellow_amp.Delete();
                    }
                }
            }
        }

        public override void GetContextMenuEntries(Mobile from, List<ContextMenuEntry> list)
        {
            base.GetContextMenuEntries(from, list);
            list.Add(new LydiaTheSlimeResearcherEntry(from, this));
        }

        /// <summary>
        /// Context menu entry that repeats the double-click flow for the player who clicked it.
        /// </summary>
        public class LydiaTheSlimeResearcherEntry : ContextMenuEntry
        {
            private Mobile m_Mobile;
            private Mobile m_Giver;

            public LydiaTheSlimeResearcherEntry(Mobile from, Mobile giver): base( 6146, 3 )
            {
                m_Mobile = from;
                m_Giver = giver;
            }

            public override void OnClick()
            {
                PlayerMobile player = (PlayerMobile)m_Mobile;
                if( player.Alive && player != null )
                {
                    Item yellow_amp = player.Backpack.FindItemByType(typeof(FullSlimeBasin));
                    if ( yellow_amp == null )
                    {
                        player.SendGump( new LydiaTheSlimeResearcherQuestGump( player ) );
                    }
                    else
                    {
                        player.SendMessage("Thank you! Here's your reward as promised. Speak to me again if you are venturing out for more slimes.");
                        
                        FullSlimeBasin quest_item = (FullSlimeBasin)yellow_amp;

                        // This path labels the reward with a fixed name instead of the basin's
                        // colorname; only the hue carries over from the basin.
                        Item Dye_Bottle = new PigmentBottle( quest_item.Hue, "A slimy pigment", 3 );
                        Container quest_pack = player.Backpack;
                        if (quest_pack == null || !quest_pack.TryDropItem(player, Dye_Bottle, false))
                        {
                            player.SendMessage("As your pack is full, an item has been placed in your bank box");
                            player.BankBox.DropItem(Dye_Bottle);
                            yellow_amp.Delete();
                        }
                        else
                        {
                            player.SendMessage("An item has been placed in your backpack");
                            yellow_amp.Delete();
                        }
                    }
                }
            }
        }
    	public override void Serialize( GenericWriter writer )
		{
			// Only a version number is written; m_Spoken is not part of the save.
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
