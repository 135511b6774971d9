/*
 * Defines two kinds of townsfolk who surround the slime quest with chatter, and the dialog Lydia
 * sends to offer the quest. The Luna villager and the Zento villager each roll their gender, name
 * and outfit once, at construction. When a player steps close, each villager answers with small
 * talk or an unhelpful slime hint, picked by whether the player carries an EmptySlimeBasin, after
 * a coin flip decides whether they speak at all. The gump's accept button puts one EmptySlimeBasin
 * in the backpack. It refuses when the player already holds one or the pack will not take it.
 */
using System;
using Server;
using Server.Items;
using Server.ContextMenus;
using Server.Gumps;
using Server.Network;
using Server.Targeting;
using Server.Prompts;

namespace Server.Mobiles
{
    /// <summary>
    /// Villager whose body, stats, name and outfit are rolled in the public constructor. The Serial
    /// constructor skips InitBody and InitOutfit, so loading a saved villager does not roll them
    /// again.
    /// </summary>
    [CorpseName( "The corpse of a poor villager" )]
	public class SlimeEventDecoyLunaVillager : BaseCreature
	{
        /// <summary>
        /// Time this villager last spoke to anyone. It defaults to DateTime.MinValue, so the first
        /// qualifying approach always passes the delay test.
        /// </summary>
        private DateTime m_Spoken;
        public override bool ClickTitle { get { return false; } }
		
		public virtual int AutoTalkRange { get { return -1; } } // Range a player must get to activate my auto talk

		/// <summary>
		/// Three tiles, so villagers react only to players who come close, unlike the quest giver's
		/// ten.
		/// </summary>
		public virtual int AutoSpeakRange { get { return 3; } }
        public virtual TimeSpan SpeakDelay { get { return TimeSpan.FromSeconds( 10.0 ); } }
		
		[Constructable]
		public SlimeEventDecoyLunaVillager() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
		{
			InitBody();
			InitOutfit();

            Title = "the villager";
            Fame = 0;
            Karma = 11000;
		}

		public SlimeEventDecoyLunaVillager( Serial serial )
			: base( serial )
		{
			
		}

		public virtual void InitBody()
		{
            // Sets all three stats to 125 before appearance is chosen.
            InitStats( 125, 125, 125 );

			SpeechHue = Utility.RandomDyedHue();
			
			Hue = Utility.RandomSkinHue();

			// This is an assignment, not a comparison. The coin flip from GetGender is stored in
			// Female and then picks both the body and the matching name list.
			if( Female = GetGender() )
			{
				Body = 0x191;
				Name = NameList.RandomName( "female" );
			}
			else
			{
				Body = 0x190;
				Name = NameList.RandomName( "male" );
			}
		}
        /// <summary>
        /// Virtual so a subclass can fix one gender; here it is a fair coin.
        /// </summary>
        public virtual bool GetGender()
		{
            return Utility.RandomBool();
		}

        public virtual VendorShoeType ShoeType{ get{ return VendorShoeType.Shoes; } }

        public virtual int GetHairHue()
        {
            return Utility.RandomHairHue();
        }

        /// <summary>
        /// Random(5) gives 0 to 4, one chance in five for each colour family; the default label
        /// only shares the blue branch.
        /// </summary>
        public virtual int GetRandomHue()
        {
            switch ( Utility.Random(5) )
            {
                default:
                case 0:
                    return Utility.RandomBlueHue();
                case 1:
                    return Utility.RandomGreenHue();
                case 2:
                    return Utility.RandomRedHue();
                case 3:
                    return Utility.RandomYellowHue();
                case 4:
                    return Utility.RandomNeutralHue();
            }
        }
        /// <summary>
        /// Returns hue 0 with a 10 percent chance, otherwise a neutral hue.
        /// </summary>
        public virtual int GetShoeHue()
        {
            if ( 0.1 > Utility.RandomDouble() )
                return 0;

            return Utility.RandomNeutralHue();
        }

        /// <summary>
        /// Roll out of 20. A 0 returns hue 0 (5 percent) and a 1 returns 2101 (5 percent). Rolls 2
        /// through 19 pick evenly among the three listed hues, 90 percent in total, or 30 percent
        /// each.
        /// </summary>
        public virtual int GetRandomLunaHue()
        {
            int random = Utility.Random( 20 );

            if ( random == 0 )
                return 0;
            else if ( random == 1 )
                return 2101;
            else
                return Utility.RandomList( 1150, 1153, 1348 );
        }

        public virtual void InitOutfit()
		{
            // Each garment calls GetRandomLunaHue on its own, so shirt, shoes and bottoms can all
            // differ in colour.
            switch ( Utility.Random( 3 ) ) // Top
			{
				case 0: AddItem( new FancyShirt( GetRandomLunaHue() ) ); break;
				case 1: AddItem( new Doublet( GetRandomLunaHue() ) ); break;
				case 2: AddItem( new Shirt( GetRandomLunaHue() ) ); break;
			}

            // ShoeType returns Shoes here, so only the first case runs unless a subclass overrides
            // ShoeType.
            switch ( ShoeType ) // Shoes
            {
                case VendorShoeType.Shoes: AddItem( new Shoes( GetRandomLunaHue() ) ); break;
                case VendorShoeType.Boots: AddItem( new Boots( GetRandomLunaHue() ) ); break;
                case VendorShoeType.Sandals: AddItem( new Sandals( GetRandomLunaHue() ) ); break;
                case VendorShoeType.ThighBoots: AddItem( new ThighBoots( GetRandomLunaHue() ) ); break;
            }
		
			// Hair and facial hair share one fixed hue instead of GetHairHue, and facial hair is
			// assigned for either gender.
			int hairHue = 1153;
			
			Utility.AssignRandomHair( this, hairHue );
		
			Utility.AssignRandomFacialHair( this, hairHue );
			
			if ( Female ) 
			{ 
				// Weighted roll of six: 1 in 6 gives short pants, 2 in 6 a kilt, and 3 in 6 a
				// skirt.
				switch ( Utility.Random( 6 ) )
				{
                    case 0: AddItem( new ShortPants( GetRandomLunaHue() ) ); break;
					case 1: case 2: AddItem( new Kilt( GetRandomLunaHue() ) ); break;
					case 3: case 4: case 5: AddItem( new Skirt( GetRandomLunaHue() ) ); break;
				}
			}
			else
			{
				// Males choose evenly between long and short pants.
				switch ( Utility.Random( 2 ) )
				{
					case 0: AddItem( new LongPants( GetRandomLunaHue() ) ); break;
					case 1: AddItem( new ShortPants( GetRandomLunaHue() ) ); break;
				}
			}
		}

        public virtual void SmallTalk()
		{
 			// Seven equally likely lines, one for each case 0 to 6.
 			switch ( Utility.RandomMinMax( 0, 6 ) )
			{
                case 0: Say( "I have known Lydia the Jhelom researcher since she was a little girl. She and her father used to live here in Luna" ); break;
                case 1: Say( "Isn't luna a lovely city? You can practically feel the positive energy flowing through you!" ); break;
				case 2: Say( "Do you believe in the virtues of Lord British? I certainly do!" ); break;
				case 3: Say( "Sorry, I can't talk right now. I am off to tithe some gold" ); break;
				case 4: Say( "Luna is a peaceful town, thanks to the work of our chivalrous guardians!" ); break;
                case 5: Say( "You look exhausted, you should rest at the inn. Be careful not to overexert yourself" ); break;
                case 6: Say( "Lydia the researcher should be back at home in Jhelom. If you see her, please say hello on my behalf" ); break;
			}
		}

        public virtual void GiveHint()
		{
 			// Every hint line leaves the player without a location, unlike the quest giver's
 			// hints.
 			switch ( Utility.RandomMinMax( 0, 6 ) )
			{
				case 0: Say( "You're asking me about acid slime? Oh no, I have never seen an acid slime before" ); break;
				case 1: Say( "I doubt Malas would have any acid slimes lurking about. Of course, I could be wrong. I'm no slimeologist!" ); break;
				case 2: Say( "Did you try asking others in different towns? Although I don't know anything about acid slimes, other people may provide more insight" ); break;
				case 3: Say( "Oh I can't help you find those acid slimes, I know nothing about them!" ); break;
				case 4: Say( "Can't say I've ever located an acid slime before. Luna is a large city though, I'm sure somebody around here knows about them" ); break;
				case 5: Say( "I can tell you where to find pixies and ki-rin but I can't say where you could find acid slimes" ); break;
                case 6: Say( "I haven't ventured out of these luna walls long enough to have seen any acid slimes, sorry" ); break;
			}
		}

        public override void OnMovement( Mobile m, Point3D oldLocation )
        {
            if( m.Alive && !m.Hidden && m is PlayerMobile )
            {
                PlayerMobile pm = (PlayerMobile)m;
                int talkRange = this.AutoTalkRange;
                int speakRange = this.AutoSpeakRange;

                // Same inward boundary test as the quest giver, but at 3 tiles. A player moving
                // from 4 tiles to 3 tiles away qualifies if ten seconds have passed since the last
                // line.
                if ( speakRange >= 0 && this.InRange( m, speakRange ) && !this.InRange( oldLocation, speakRange ) && DateTime.Now >= m_Spoken + SpeakDelay )
                {
                    // Half of the qualifying approaches produce no speech. m_Spoken is still reset
                    // below, so a silent roll also starts the ten-second wait.
                    if (Utility.Random( 100 ) < 50)
                    {
                        if (m.Alive && m is PlayerMobile)
                        {
                            PlayerMobile focustarget = (PlayerMobile)m;
                            // An empty basin in the pack marks the player as on the quest, which
                            // switches small talk to slime hints.
                            Item yellow_amp = focustarget.Backpack.FindItemByType(typeof(EmptySlimeBasin));
                            if (yellow_amp == null)
                            {
                                SmallTalk();
                            }
                            else
                            {
                                GiveHint();
                            }
                        }
                    }

                    m_Spoken = DateTime.Now;
                }
            }
        }

    	/// <summary>
    	/// Only a version number is written here; m_Spoken is not saved and restarts at its default
    	/// after a load.
    	/// </summary>
    	public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}

    // Zento
    [CorpseName( "The corpse of a poor villager" )]
	public class SlimeEventDecoyZentoVillager : BaseCreature
	{
        /// <summary>
        /// Uses the same talk timer, ranges and triggers as the Luna villager. This type differs in
        /// its name lists, outfit and lines.
        /// </summary>
        private DateTime m_Spoken;
        public override bool ClickTitle { get { return false; } }
		
		public virtual int AutoTalkRange { get { return -1; } } // Range a player must get to activate my auto talk

		public virtual int AutoSpeakRange { get { return 3; } }
        public virtual TimeSpan SpeakDelay { get { return TimeSpan.FromSeconds( 10.0 ); } }
		
		[Constructable]
		public SlimeEventDecoyZentoVillager() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
		{
			InitBody();
			InitOutfit();

            Title = "the villager";
            Fame = 0;
            Karma = 11000;
		}

		public SlimeEventDecoyZentoVillager( Serial serial )
			: base( serial )
		{
			
		}

		public virtual void InitBody()
		{
            InitStats( 125, 125, 125 );

			SpeechHue = Utility.RandomDyedHue();
			
			Hue = Utility.RandomSkinHue();

			// The assignment inside the condition stores the coin flip in Female, then chooses the
			// body and a name from the tokuno lists.
			if( Female = GetGender() )
			{
				Body = 0x191;
                Name = NameList.RandomName("tokuno female");
			}
			else
			{
				Body = 0x190;
                Name = NameList.RandomName("tokuno male");
			}
		}
        public virtual bool GetGender()
		{
            return Utility.RandomBool();
		}

        public virtual VendorShoeType ShoeType { get { return VendorShoeType.Shoes; } }

        public virtual int GetHairHue()
        {
            return Utility.RandomHairHue();
        }

        /// <summary>
        /// Used only for the Kamishimo and HakamaShita tops; the kimonos are created without a hue
        /// argument.
        /// </summary>
        public virtual int GetRandomHue()
        {
            switch ( Utility.Random(5) )
            {
                default:
                case 0:
                    return Utility.RandomBlueHue();
                case 1:
                    return Utility.RandomGreenHue();
                case 2:
                    return Utility.RandomRedHue();
                case 3:
                    return Utility.RandomYellowHue();
                case 4:
                    return Utility.RandomNeutralHue();
            }
        }
        /// <summary>
        /// 10 percent chance of hue 0, otherwise neutral; nothing in this outfit calls it.
        /// </summary>
        public virtual int GetShoeHue()
        {
            if ( 0.1 > Utility.RandomDouble() )
                return 0;

            return Utility.RandomNeutralHue();
        }

        /// <summary>
        /// Always adds a Kasa and a TattsukeHakama, and varies the footwear, top and hair. ShoeType
        /// is not consulted here, unlike the Luna outfit.
        /// </summary>
        public virtual void InitOutfit()
		{
            AddItem( new Kasa() );

            // Five footwear types, one chance in five each, all with their default hue.
            switch ( Utility.Random( 5 ) ) // Shoes
            {
                case 0: AddItem(new FurBoots()); break;
                case 1: AddItem(new SamuraiTabi()); break;
                case 2: AddItem(new Sandals()); break;
                case 3: AddItem(new NinjaTabi()); break;
                case 4: AddItem(new Waraji()); break;
            }

            // Hair colour comes from GetHairHue, so it varies per villager and is shared with
            // facial hair.
            int hairHue = GetHairHue();

			Utility.AssignRandomHair( this, hairHue );

            Utility.AssignRandomFacialHair(this, hairHue);
			
			if ( Female ) 
			{
                switch (Utility.Random(3))
                {
                    // The kimono case adds two items, the kimono and an Obi; the other two cases
                    // add a single hued top.
                    case 0: AddItem(new FemaleKimono()); AddItem(new Obi()); break;
                    case 1: AddItem(new Kamishimo( GetRandomHue() ) ); break;
                    case 2: AddItem(new HakamaShita( GetRandomHue() ) ); break;
                }

                AddItem(new TattsukeHakama());
			}
			else
			{
				switch ( Utility.Random( 3 ) )
				{
                    case 0: AddItem( new MaleKimono() ); AddItem(new Obi()); break;
					case 1: AddItem( new Kamishimo( GetRandomHue() ) ); break;
                    case 2: AddItem(new HakamaShita(GetRandomHue())); break;
				}

                AddItem(new TattsukeHakama());
			}
		}

        public virtual void SmallTalk()
		{
 			// Seven equally likely lines for cases 0 through 6; several point players toward
 			// Lydia.
 			switch ( Utility.RandomMinMax( 0, 6 ) )
			{
				case 0: Say( "I hope to visit Lydia in Jhelom later but for now I'm far too busy!" ); break;
				case 1: Say( "Oh how the cranes chant merrily today!" ); break;
				case 2: Say( "Sorry, can't stop to talk now, I'm off to harvest tea leaves" ); break;
				case 3: Say( "I hope the fishing's good, I'll be out there all day!" ); break;
                case 4: Say( "It's good to see Lydia back in Jhelom. I hear she's been researching slimes since she's been back" ); break;
                case 5: Say( "It's my first time venturing out to Jhelom. I hear the researcher, Lydia, has a quest to offer" ); break;
				case 6: Say( "The hiryu are particularly aggressive today, be careful if you venture out!" ); break;
			}
		}

        public virtual void GiveHint()
		{
 			// Hints here send the player to other villagers rather than giving any location.
 			switch ( Utility.RandomMinMax( 0, 6 ) )
			{
				case 0: Say( "I'm not all that interested in acid slimes, but somebody else may be" ); break;
				case 1: Say( "I wish I could tell you where to find acid slimes but I haven't the faintest idea." ); break;
				case 2: Say( "I haven't seen any acid slimes, sorry." ); break;
				case 3: Say( "Acid slimes? Only slime I've been seeing lately has come from run-ins with a group of kappa." ); break;
				case 4: Say( "Acid slimes? I don't think I would have even noticed a difference!" ); break;
				case 5: Say( "I've never seen an acid slime, but that might explain the holes in my laundry!" ); break;
                case 6: Say( "Ask the other villagers about these 'acid slimes'. I'm sure they'll know more about them than I do." ); break;
			}
		}

        public override void OnMovement( Mobile m, Point3D oldLocation )
        {
            if( m.Alive && !m.Hidden && m is PlayerMobile )
            {
                PlayerMobile pm = (PlayerMobile)m;
                int talkRange = this.AutoTalkRange;
                int speakRange = this.AutoSpeakRange;

                // Same 3-tile inward crossing and 50 percent speech roll as the Luna villager, and
                // the shared timer is reset even when nothing is said.
                if ( speakRange >= 0 && this.InRange( m, speakRange ) && !this.InRange( oldLocation, speakRange ) && DateTime.Now >= m_Spoken + SpeakDelay )
                {
                    if (Utility.Random( 100 ) < 50)
                    {
                        if (m.Alive && m is PlayerMobile)
                        {
                            PlayerMobile focustarget = (PlayerMobile)m;
                            // The empty basin alone decides between small talk and a hint; a full
                            // basin counts as no basin here.
                            Item yellow_amp = focustarget.Backpack.FindItemByType(typeof(EmptySlimeBasin));
                            if (yellow_amp == null)
                            {
                                SmallTalk();
                            }
                            else
                            {
                                GiveHint();
                            }
                        }
                    }

                    m_Spoken = DateTime.Now;
                }
            }
        }

    	/// <summary>
    	/// Only the version is written; appearance rolled in the constructor is not re-rolled on
    	/// load, since the Serial constructor skips it.
    	/// </summary>
    	public override void Serialize( GenericWriter writer )
		{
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
namespace Server.Gumps
{
   /// <summary>
   /// Quest offer dialog, built completely in the constructor. Its layout does not depend on the
   /// Mobile passed in, and its only behaviour is the two reply buttons handled in OnResponse.
   /// </summary>
   public class LydiaTheSlimeResearcherQuestGump : Gump
    {
       public LydiaTheSlimeResearcherQuestGump( Mobile m ) : base( 0, 0 )
        {
            // With Closable off, the player is meant to answer with one of the two buttons instead
            // of dismissing the dialog.
            Closable=false;
            Disposable=true;
            Dragable=true;
            Resizable=false;
            AddPage(0);
            // The background and the translucent region form the panel behind the text; the
            // AddImage calls that follow are border pieces placed by pixel position.
            AddBackground(126, 131, 398, 389, 9270);
            AddAlphaRegion(130, 132, 391, 389);
            AddImage(110, 460, 10464);
            AddImage(536, 214, 9265);
            AddImage(507, 460, 10464);
            AddImage(507, 408, 10464);
            AddImage(110, 193, 10464);
            AddImage(110, 247, 10464);
            AddImage(110, 301, 10464);
            AddImage(110, 354, 10464);
            AddImage(110, 408, 10464);
            AddImage(110, 139, 10464);
            AddImage(93, 197, 9263);
            AddImage(59, 124, 10421);
            AddImage(88, 110, 10420);
            AddImage(107, 246, 10411);
            AddImage(43, 399, 10402);
            AddImage(93, 513, 10103);
            AddImage(109, 513, 10100);
            AddImage(234, 513, 10100);
            AddImage(218, 513, 10100);
            AddImage(202, 513, 10100);
            AddImage(124, 513, 10100);
            AddImage(172, 513, 10100);
            AddImage(156, 513, 10100);
            AddImage(140, 513, 10100);
            AddImage(188, 513, 10100);
            AddImage(234, 513, 10100);
            AddImage(234, 513, 10100);
            AddImage(249, 513, 10100);
            AddImage(264, 513, 10100);
            AddImage(218, 513, 10100);
            AddImage(308, 513, 10100);
            AddImage(172, 513, 10100);
            AddImage(292, 513, 10100);
            AddImage(188, 513, 10100);
            AddImage(277, 513, 10100);
            AddImage(339, 513, 10100);
            AddImage(324, 513, 10100);
            AddImage(415, 513, 10100);
            AddImage(399, 513, 10100);
            AddImage(354, 513, 10100);
            AddImage(368, 123, 10100);
            AddImage(385, 513, 10100);
            AddImage(445, 513, 10100);
            AddImage(430, 513, 10100);
            AddImage(521, 513, 10100);
            AddImage(505, 513, 10100);
            AddImage(460, 513, 10100);
            AddImage(476, 513, 10100);
            AddImage(491, 513, 10100);
            AddImage(156, 123, 10100);
            AddImage(140, 123, 10100);
            AddImage(232, 123, 10100);
            AddImage(216, 123, 10100);
            AddImage(171, 123, 10100);
            AddImage(187, 123, 10100);
            AddImage(202, 123, 10100);
            AddImage(339, 513, 10100);
            AddImage(324, 513, 10100);
            AddImage(415, 513, 10100);
            AddImage(399, 513, 10100);
            AddImage(353, 123, 10100);
            AddImage(369, 513, 10100);
            AddImage(385, 513, 10100);
            AddImage(263, 123, 10100);
            AddImage(248, 123, 10100);
            AddImage(339, 123, 10100);
            AddImage(323, 123, 10100);
            AddImage(278, 123, 10100);
            AddImage(294, 123, 10100);
            AddImage(309, 123, 10100);
            AddImage(398, 123, 10100);
            AddImage(383, 123, 10100);
            AddImage(474, 123, 10100);
            AddImage(458, 123, 10100);
            AddImage(413, 123, 10100);
            AddImage(429, 123, 10100);
            AddImage(444, 123, 10100);
            AddImage(505, 123, 10100);
            AddImage(489, 123, 10100);
            AddImage(521, 123, 10100);
            AddImage(507, 193, 10464);
            AddImage(507, 139, 10464);
            AddImage(507, 354, 10464);
            AddImage(507, 299, 10464);
            AddImage(507, 247, 10464);
            AddImage(523, 254, 10411);
            AddImage(532, 130, 10431);
            AddImage(500, 112, 10430);
            AddImage(535, 513, 10105);
            AddImage(520, 417, 10412);
            // The title label sits above the scrollable text area at the top of the panel.
            AddLabel(250, 151, 1153, @"A Fine Time for Slime");
            // Reply IDs are cast from the Buttons enum, so ItemBasin sends 0 and Denial sends 1,
            // the same values OnResponse switches on.
            AddButton(226, 469, 247, 248, (int)Buttons.ItemBasin, GumpButtonType.Reply, 0);
            AddButton(351, 469, 241, 242, (int)Buttons.Denial, GumpButtonType.Reply, 0);
            // No background and a scrollbar, so the long message scrolls inside a 345 by 279 box.
            AddHtml( 157, 181, 345, 279, @"Oh, I beg your pardon! I am Lydia, researcher of all things slimy. I am searching for samples from the acidic family of slimes - such an amazing species! They are very fascinating to me, as they contain a pigmented blood. Unfortunately, I have not been able to collect many samples as I am wrapped up with research.<br><br>Could you collect some samples and deliver them back to me? You can use this basin - it can hold the slime safely. You will need to kill the slime, much to my dismay, as it is the only way to extract pigment. You could do enough damage to penetrate the membrane, exposing the slime's pigmented blood but damaging the membrane long enough to gather the blood is difficult as they can regenerate their wounds quickly.<br><br>Be that as it may, it is very important to research this species and I would be very grateful if you could provide me with a filled basin. I have recently discovered how to turn the pigmented blood into dye so if you help me out, I can give you some dye as a reward.<br><br>A pretty good deal, I say! Will you help me out?", (bool)false, (bool)true);
        }
        /// <summary>
        /// Members take the implicit values 0 and 1; inserting a member before them would renumber
        /// both buttons.
        /// </summary>
        public enum Buttons
        {
            ItemBasin,
            Denial
        }
        public override void OnResponse( NetState state, RelayInfo info )
        {
            Mobile from = state.Mobile;

            // Button IDs other than the two enum values fall to default and do nothing.
            switch( info.ButtonID )
            {
                default:
                {
                    break;
                }
                case (int)Buttons.ItemBasin:
                {
                    Item quest_item = (Item)new EmptySlimeBasin();
                    Container quest_pack = from.Backpack;
                    // Only one empty basin per player. This check comes before the drop, so a
                    // second basin is never added through this button.
                    Item existing_quest_item = from.Backpack.FindItemByType(typeof(EmptySlimeBasin));
                    if ( existing_quest_item != null )
                    {
                        from.SendMessage("One basin should be enough to gather the slime. Come back once you've filled it");
                    }
                    else if (quest_pack == null || !quest_pack.TryDropItem(from, quest_item, false))
                    {
                        // A missing pack or a refused drop leaves the player without a basin and
                        // asks them to make room.
                        from.SendMessage("There is no room in your pack! Clean it out so I can hand you this basin!");
                    }
                    else
                    {
                        from.SendMessage( "Great! Fill this basin up once you kill an acid slime, then report back to me." );
                    }             
                    // Closes any open copy of this dialog on each of the three accept outcomes.
                    from.CloseGump( typeof( LydiaTheSlimeResearcherQuestGump ) );
                    break;
                }
                case (int)Buttons.Denial:
                {
                    // Declining gives no item and only closes the dialog; the player can reopen it
                    // by double-clicking Lydia again.
                    from.SendMessage("That's okay. I can do it myself when I get a chance to venture away from all this researching!");
                    from.CloseGump( typeof( LydiaTheSlimeResearcherQuestGump ) );
                    break;
                }
            }
        }
    }
}
