/*
 * Defines four non-combat townsfolk NPCs that share one pattern: on construction each rolls stats,
 * skin, gender, name, hair and clothing, and afterwards it reacts only to player movement. When a
 * live, visible player steps from outside to within three tiles and the NPC's ten-second cooldown
 * has passed, a 50% roll decides whether it speaks. If the player's backpack holds an
 * EmptySlimeBasin the NPC says its fixed acid-slime hint, and otherwise a random line of small
 * talk. The classes differ only in their clothing hues, their forced or rolled traits, and their
 * dialogue. Saved data is just a version number on top of the base creature's state.
 */
using System;
using Server.Targeting;
using Server.Network;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Misc;


namespace Server.Mobiles
{
    /// <summary>
    /// Villager whose clothing and shoes all take hues from GetRandomNecromancerHue, whose hair
    /// gets hue 0, and whose body hue is set by the constructor rather than by InitBody.
    /// </summary>
    [CorpseName("The corpse of a poor villager")]
    public class SlimeEventUmbraVillager : BaseCreature
    {
        /// <summary>
        /// Time of the last speech trigger, one value per NPC shared by every player, so one
        /// player's approach delays speech for all others. It is not written by Serialize, so after
        /// a load it holds the default DateTime and the first qualifying approach can trigger
        /// speech at once.
        /// </summary>
        DateTime m_Spoken;

        /// <summary>
        /// Returning false keeps Title out of the name shown when this mobile is single-clicked.
        /// </summary>
        public override bool ClickTitle { get { return false; } }

        public virtual int AutoTalkRange { get { return -1; } }
        /// <summary>
        /// OnMovement uses this value as the trigger radius; a negative override would make its
        /// range test fail and silence the NPC.
        /// </summary>
        public virtual int AutoSpeakRange { get { return 3; } }

        /// <summary>
        /// Minimum gap after m_Spoken before OnMovement will run its speech roll again.
        /// </summary>
        public virtual TimeSpan SpeakDelay { get { return TimeSpan.FromSeconds(10.0); } }

        /// <summary>
        /// The RunUO BaseCreature arguments are AI type, fight mode, perception range 10, fight
        /// range 1, and active/passive speeds 0.2 and 0.4. FightMode.None means the creature picks
        /// no combat targets.
        /// </summary>
        [Constructable]
        public SlimeEventUmbraVillager() : base(AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4)
        {

			

            // InitBody must run before InitOutfit, because InitOutfit chooses the pants branch
            // from the Female flag that InitBody sets.
            InitBody();
            InitOutfit();


            Title = "the villager";
            // Runs after InitBody, so this fixed hue replaces the random skin hue InitBody
            // assigned.
            Hue = 33768;

            Fame = 0;
            Karma = 6000;
        }

        /// <summary>
        /// Serialization constructor used when loading a saved world. It skips InitBody and
        /// InitOutfit, so body, name, hue and worn items come back from the base class's saved
        /// state instead of being rerolled.
        /// </summary>
        public SlimeEventUmbraVillager(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// Sets all three stats to 125, then rolls speech hue, skin hue and gender. The gender
        /// picks both the body value and which NameList the name is drawn from, so body and name
        /// always agree.
        /// </summary>
        public virtual void InitBody()
        {
            InitStats(125, 125, 125);

            SpeechHue = Utility.RandomDyedHue();
            Hue = Utility.RandomSkinHue();

            // The assignment inside the condition stores the rolled gender in Female and branches
            // on it in one step.
            if (Female = GetGender())
            {
                Body = 0x191;
                Name = NameList.RandomName("female");
            }
            else
            {
                Body = 0x190;
                Name = NameList.RandomName("male");
            }
        }

        /// <summary>
        /// Virtual so a subclass can force a gender; here it is a 50/50 roll.
        /// </summary>
        public virtual bool GetGender()
        {
            return Utility.RandomBool();
        }

        /// <summary>
        /// Always Shoes here, so InitOutfit's Boots, Sandals and ThighBoots branches only run if a
        /// subclass overrides this.
        /// </summary>
        public virtual VendorShoeType ShoeType
        {
            get
            {
                return VendorShoeType.Shoes;
            }
        }

        public virtual int GetHairHue()
        {
            return Utility.RandomHairHue();
        }

        /// <summary>
        /// Utility.Random(5) yields 0 to 4, so each hue family has a 1 in 5 chance. The default
        /// label shares case 0 only so the compiler sees a return on every path.
        /// </summary>
        public virtual int GetRandomHue()
        {
            switch (Utility.Random(5))
            {
                default:
                case 0: return Utility.RandomBlueHue();
                case 1: return Utility.RandomGreenHue();
                case 2: return Utility.RandomRedHue();
                case 3: return Utility.RandomYellowHue();
                case 4: return Utility.RandomNeutralHue();
            }
        }

        /// <summary>
        /// Returns hue 0 when the roll is below 0.1, about 10% of calls, and otherwise a random
        /// neutral hue.
        /// </summary>
        public virtual int GetShoeHue()
        {
            if (0.1 > Utility.RandomDouble())
                return 0;

            return Utility.RandomNeutralHue();
        }

        /// <summary>
        /// Utility.Random(20) gives 0 to 19. A 0 returns 0x0001 and a 1 returns 0x04E9, each with a
        /// 1 in 20 chance. The other 18 values (90%) fall to default, which picks one of the two
        /// listed hues.
        /// </summary>
        public virtual int GetRandomNecromancerHue()
        {
            int red = Utility.Random(20);
            
            switch (red)
            {
                default:
                    return Utility.RandomList(1157, 1175);
                case (0):
                    return 0x0001;
                case (1):
                    return 0x04E9;
            }
        }

        /// <summary>
        /// Adds a shirt, then shoes, then hair and facial hair, then legwear, calling
        /// GetRandomNecromancerHue separately for each garment. Garments can therefore differ in
        /// hue.
        /// </summary>
        public virtual void InitOutfit()
        {
            int necromancerHue;

            // Utility.Random(3) yields 0, 1 or 2, so the shirt, doublet and fancy shirt each have
            // a one-in-three chance.
            switch ( Utility.Random(3) )
            {
                case 0:
                    {
                        AddItem(new FancyShirt(GetRandomNecromancerHue()));
                        break;
                    }
                case 1:
                    {
                        AddItem(new Doublet(GetRandomNecromancerHue()));
                        break;
                    }
                case 2:
                    {
                        AddItem(new Shirt(GetRandomNecromancerHue()));
                        break;
                    }
            }

            switch ( ShoeType )
            {
                case VendorShoeType.Shoes:
                    {
                        AddItem(new Shoes(GetRandomNecromancerHue()));
                        break;
                    }
                case VendorShoeType.Boots:
                    {
                        AddItem(new Boots(GetRandomNecromancerHue()));
                        break;
                    }
                case VendorShoeType.Sandals:
                    {
                        AddItem(new Sandals(GetRandomNecromancerHue()));
                        break;
                    }
                case VendorShoeType.ThighBoots:
                    {
                        AddItem(new ThighBoots(GetRandomNecromancerHue()));
                        break;
                    }
            }

            // The same hue 0 is passed to both hair calls below, so hair and facial hair always
            // match.
            necromancerHue = 0;

            Utility.AssignRandomHair(this, necromancerHue);
            Utility.AssignRandomFacialHair(this, necromancerHue);

            // Utility.Random(6) splits the female legwear as 1/6 short pants (0), 2/6 kilt (1–2)
            // and 3/6 skirt (3–5).
            if (Female)
            {
                switch ( Utility.Random(6) )
                {
                    case 0: AddItem(new ShortPants(GetRandomNecromancerHue())); break;
                    case 1:
                    case 2: AddItem(new Kilt(GetRandomNecromancerHue())); break;
                    case 3:
                    case 4:
                    case 5: AddItem(new Skirt(GetRandomNecromancerHue())); break;
                }
            }
            else
            {
                // Males get long pants or short pants with equal chance.
                switch ( Utility.Random(2) )
                {
                    case 0: AddItem(new LongPants(GetRandomNecromancerHue())); break;
                    case 1: AddItem(new ShortPants(GetRandomNecromancerHue())); break;
                }
            }
        }

        /// <summary>
        /// RandomMinMax(0, 6) is inclusive, so each of the seven lines below is said with a 1 in 7
        /// chance. OnMovement calls this only when the player carries no EmptySlimeBasin.
        /// </summary>
        public virtual void SmallTalk()
        {
            switch (Utility.RandomMinMax(0, 6))
            {
                case 0:
                    {
                        Say("I'm off to inquire about Lydia the researcher's quest. She's in Jhelom if you are interested");
                        break;
                    }
                case 1:
                    {
                        Say("Anh mi sah ko. Oh I'm sorry, I thought you were a spirit");
                        break;
                    }
                case 2:
                    {
                        Say("Sorry, can't stop to talk now, I'm off to sell some goods!");
                        break;
                    }
                case 3:
                    {
                        Say("Seems to be a shortage of grave dust today. How will I cast my spells now?!");
                        break;
                    }
                case 4:
                    {
                        Say("Nothing like a good bloodletting to cure what ails you!");
                        break;
                    }
                case 5:
                    {
                        Say("I wish I could research all day like Lydia of Jhelom but I'm stuck here practicing necromancy all day!");
                        break;
                    }
                case 6:
                    {
                        Say("I can never find dark red shades of cloth from professional weavers!");
                        break;
                    }

            }
        }

        /// <summary>
        /// Fixed hint line, said only when OnMovement finds an EmptySlimeBasin in the approaching
        /// player's backpack.
        /// </summary>
        public virtual void GiveHint()
        {
            Say("I have seen an acid slime before. I found myself in dungeon shame in Trammel and it slithered away from me");
        }

        /// <summary>
        /// Runs when a mobile moves near this NPC. Only live, unhidden PlayerMobiles get past the
        /// first test, so monsters, pets, ghosts and hidden players never trigger speech.
        /// </summary>
        public override void OnMovement(Mobile m, Point3D oldLocation)
        {
            if (m.Alive && !m.Hidden && m is PlayerMobile)
            {
                PlayerMobile player = m as PlayerMobile;

                int range = AutoTalkRange;

                range = AutoSpeakRange;

                // Triggers only on entering the radius. Example: a player moves from 4 tiles away
                // to 3, twelve seconds after m_Spoken. That player is in range now but was not at
                // oldLocation, and 12 s is at least the 10 s delay, so the block runs. A later
                // step from 3 tiles to 2 fails, because oldLocation was already in range.
                if ((range >= 0) && InRange(m, range) && !InRange(oldLocation, range) && DateTime.Now >= (m_Spoken + SpeakDelay))
                {
                    // Utility.Random(100) gives 0 to 99, and 50 of those values are below 50, so
                    // the NPC speaks on about half of the qualifying approaches.
                    if (Utility.Random(100) < 50 && m.Alive && m is PlayerMobile)
                    {
                        PlayerMobile pm = (PlayerMobile)m;

                        // Searches the player's backpack for an EmptySlimeBasin. A found item
                        // switches the NPC from small talk to its hint.
                        Item backpackItem = pm.Backpack.FindItemByType(typeof(Server.Items.EmptySlimeBasin));

                        if (backpackItem == null)
                        {
                            SmallTalk();
                        }
                        else
                        {
                            GiveHint();
                        }
                    }

                    // Set whether or not the 50% roll succeeded, so a silent pass still starts the
                    // 10-second cooldown.
                    m_Spoken = DateTime.Now;
                }
            }
        }


        /// <summary>
        /// Writes version 0 after the base data. Deserialize must read the same fields in the same
        /// order.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);
        }

        /// <summary>
        /// Reads back the version int written by Serialize so the stream stays aligned. No other
        /// fields follow, so m_Spoken always restarts at its default after a load.
        /// </summary>
        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }


    }


    /// <summary>
    /// Gypsy NPC using the generic hue helpers: random-family clothing plus an always-present
    /// bandana, GetShoeHue for shoes, and one GetHairHue result for hair. The constructor sets no
    /// body hue, so InitBody's skin hue stays.
    /// </summary>
    [CorpseName("The corpse of a poor gypsy")]
    public class SlimeEventOutpostGypsy : BaseCreature
    {
        /// <summary>
        /// Per-NPC speech timestamp with the same rules as the villager's m_Spoken: shared by all
        /// players and never saved.
        /// </summary>
        DateTime m_Spoken;

        public override bool ClickTitle { get { return false; } }

        public virtual int AutoTalkRange { get { return -1; } }
        public virtual int AutoSpeakRange { get { return 3; } }

        public virtual TimeSpan SpeakDelay { get { return TimeSpan.FromSeconds(10.0); } }

        /// <summary>
        /// Same passive, non-combat creature setup as the villager, with InitBody first because
        /// InitOutfit reads Female.
        /// </summary>
        [Constructable]
        public SlimeEventOutpostGypsy() : base(AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4)
        {

            InitBody();
            InitOutfit();

            Title = "the gypsy";

            Fame = 0;
            Karma = 11000;
        }

        /// <summary>
        /// Load-time constructor; the appearance rolled at creation comes back from saved base
        /// data, not from new rolls.
        /// </summary>
        public SlimeEventOutpostGypsy(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// Rolls stats of 125, speech and skin hues, and gender. Gender fixes both the body value
        /// and the NameList used for the name.
        /// </summary>
        public virtual void InitBody()
        {
            InitStats(125, 125, 125);

            SpeechHue = Utility.RandomDyedHue();
            Hue = Utility.RandomSkinHue();

            if (Female = GetGender())
            {
                Body = 0x191;
                Name = NameList.RandomName("female");
            }
            else
            {
                Body = 0x190;
                Name = NameList.RandomName("male");
            }
        }

        public virtual bool GetGender()
        {
            return Utility.RandomBool();
        }

        public virtual VendorShoeType ShoeType
        {
            get
            {
                return VendorShoeType.Shoes;
            }
        }

        public virtual int GetHairHue()
        {
            return Utility.RandomHairHue();
        }

        /// <summary>
        /// Used here for the bandana, shirt and legwear. Each call rolls its own colour family, so
        /// garments seldom match.
        /// </summary>
        public virtual int GetRandomHue()
        {
            switch (Utility.Random(5))
            {
                default:
                case 0: return Utility.RandomBlueHue();
                case 1: return Utility.RandomGreenHue();
                case 2: return Utility.RandomRedHue();
                case 3: return Utility.RandomYellowHue();
                case 4: return Utility.RandomNeutralHue();
            }
        }

        /// <summary>
        /// Shoes get hue 0 about 10% of the time, otherwise a neutral hue.
        /// </summary>
        public virtual int GetShoeHue()
        {
            if (0.1 > Utility.RandomDouble())
                return 0;

            return Utility.RandomNeutralHue();
        }

        /// <summary>
        /// Same order as the villager outfit, with a bandana added first, shoes coloured by
        /// GetShoeHue and a rolled hair hue.
        /// </summary>
        public virtual void InitOutfit()
        {
            // Added unconditionally, so every gypsy wears a bandana whatever the other rolls.
            AddItem(new Bandana(GetRandomHue()));

            switch ( Utility.Random(3) )
            {
                case 0:
                    {
                        AddItem(new FancyShirt(GetRandomHue()));
                        break;
                    }
                case 1:
                    {
                        AddItem(new Doublet(GetRandomHue()));
                        break;
                    }
                case 2:
                    {
                        AddItem(new Shirt(GetRandomHue()));
                        break;
                    }
            }

            switch ( ShoeType )
            {
                case VendorShoeType.Shoes:
                    {
                        AddItem(new Shoes(GetShoeHue()));
                        break;
                    }
                case VendorShoeType.Boots:
                    {
                        AddItem(new Boots(GetShoeHue()));
                        break;
                    }
                case VendorShoeType.Sandals:
                    {
                        AddItem(new Sandals(GetShoeHue()));
                        break;
                    }
                case VendorShoeType.ThighBoots:
                    {
                        AddItem(new ThighBoots(GetShoeHue()));
                        break;
                    }
            }

            // Rolled once and reused for both hair calls, so hair and facial hair match.
            int hairHue = GetHairHue();

            Utility.AssignRandomHair(this, hairHue);
            Utility.AssignRandomFacialHair(this, hairHue);

            // Legwear by Female: 1/6 short pants, 2/6 kilt, 3/6 skirt for females; long or short
            // pants at 50/50 for males.
            if (Female)
            {
                switch ( Utility.Random(6) )
                {
                    case 0: AddItem(new ShortPants(GetRandomHue())); break;
                    case 1:
                    case 2: AddItem(new Kilt(GetRandomHue())); break;
                    case 3:
                    case 4:
                    case 5: AddItem(new Skirt(GetRandomHue())); break;
                }
            }
            else
            {
                switch ( Utility.Random(2) )
                {
                    case 0: AddItem(new LongPants(GetRandomHue())); break;
                    case 1: AddItem(new ShortPants(GetRandomHue())); break;
                }
            }
        }

        /// <summary>
        /// Seven-line inclusive roll, 1 in 7 each, used when the approaching player carries no
        /// EmptySlimeBasin.
        /// </summary>
        public virtual void SmallTalk()
        {
            switch (Utility.RandomMinMax(0, 6))
            {
                case 0:
                    {
                        Say("I hear Lydia of Jhelom is a fantastic researcher");
                        break;
                    }
                case 1:
                    {
                        Say("This mutton chop is delicious!");
                        break;
                    }
                case 2:
                    {
                        Say("I can't talk right now, I'm setting up shop for our goods");
                        break;
                    }
                case 3:
                    {
                        Say("So hard to find jewelry buyers these days!");
                        break;
                    }
                case 4:
                    {
                        Say("I met Lydia in Ilshenar one day. A well mannered lady, I'll have to visit her in Jhelom one of these days");
                        break;
                    }
                case 5:
                    {
                        Say("Travelling to other places is our way of life. We prefer Ilshenar as it's peaceful and mysterious!");
                        break;
                    }
                case 6:
                    {
                        Say("Have you come to purchase some of our goods?");
                        break;
                    }

            }
        }

        /// <summary>
        /// Hint line chosen when the approaching player's backpack holds an EmptySlimeBasin.
        /// </summary>
        public virtual void GiveHint()
        {
            Say("I saw an acid slime in the winter spur but it was too cold for me to venture farther in!");
        }

        /// <summary>
        /// Same trigger as the villager: a live, unhidden player entering the 3-tile radius after
        /// the 10-second cooldown, then a 50% chance to speak.
        /// </summary>
        public override void OnMovement(Mobile m, Point3D oldLocation)
        {
            if (m.Alive && !m.Hidden && m is PlayerMobile)
            {
                PlayerMobile player = m as PlayerMobile;

                int range = AutoTalkRange;

                range = AutoSpeakRange;

                // True only on the step that crosses into range, because oldLocation must lie
                // outside it.
                if ((range >= 0) && InRange(m, range) && !InRange(oldLocation, range) && DateTime.Now >= (m_Spoken + SpeakDelay))
                {
                    if (Utility.Random(100) < 50 && m.Alive && m is PlayerMobile)
                    {
                        PlayerMobile pm = (PlayerMobile)m;

                        // A non-null result means the player carries a basin, and then the hint
                        // replaces small talk.
                        Item backpackItem = pm.Backpack.FindItemByType(typeof(Server.Items.EmptySlimeBasin));

                        if (backpackItem == null)
                        {
                            SmallTalk();
                        }
                        else
                        {
                            GiveHint();
                        }
                    }

                    // Cooldown restarts even when the 50% roll chose silence.
                    m_Spoken = DateTime.Now;
                }
            }
        }


        /// <summary>
        /// Version 0 is the only field written after the base state; Deserialize reads it back in
        /// the same order.
        /// </summary>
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

    /// <summary>
    /// Villager that is always female. InitBody's gender roll is overridden in the constructor, and
    /// InitOutfit therefore only takes the female legwear branch.
    /// </summary>
    [CorpseName("The corpse of a poor villager")]
    public class SlimeEventVerLorRegVillager : BaseCreature
    {
        /// <summary>
        /// Shared per-NPC cooldown timestamp, not persisted, so it resets to its default after a
        /// load.
        /// </summary>
        DateTime m_Spoken;

        public override bool ClickTitle { get { return false; } }

        public virtual int AutoTalkRange { get { return -1; } }
        public virtual int AutoSpeakRange { get { return 3; } }

        public virtual TimeSpan SpeakDelay { get { return TimeSpan.FromSeconds(10.0); } }

        /// <summary>
        /// Runs InitBody, forces Female, dresses, then overwrites body and name. The rolled stats,
        /// speech hue and skin hue from InitBody are kept.
        /// </summary>
        [Constructable]
        public SlimeEventVerLorRegVillager() : base(AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4)
        {



            // InitOutfit reads Female, which is fixed to female right after InitBody's roll.
            InitBody();
            Female = true;
            InitOutfit();


            Title = "the villager";
            // These run after InitBody and InitOutfit. They replace the body and name that
            // InitBody rolled so they match Female.
            Body = 0x191;
            Name = NameList.RandomName("female");

            Fame = 0;
            Karma = 11000;
        }

        /// <summary>
        /// Load-time constructor; the forced female body and name come back from saved base data.
        /// </summary>
        public SlimeEventVerLorRegVillager(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// Its gender, body and name results are replaced by the constructor, but its stats, speech
        /// hue and skin hue remain in effect.
        /// </summary>
        public virtual void InitBody()
        {
            InitStats(125, 125, 125);

            SpeechHue = Utility.RandomDyedHue();
            Hue = Utility.RandomSkinHue();

            if (Female = GetGender())
            {
                Body = 0x191;
                Name = NameList.RandomName("female");
            }
            else
            {
                Body = 0x190;
                Name = NameList.RandomName("male");
            }
        }

        /// <summary>
        /// Still called by InitBody, but the constructor's Female = true makes its result
        /// irrelevant to the final NPC.
        /// </summary>
        public virtual bool GetGender()
        {
            return Utility.RandomBool();
        }

        public virtual VendorShoeType ShoeType
        {
            get
            {
                return VendorShoeType.Shoes;
            }
        }

        public virtual int GetHairHue()
        {
            return Utility.RandomHairHue();
        }

        public virtual int GetRandomHue()
        {
            switch (Utility.Random(5))
            {
                default:
                case 0: return Utility.RandomBlueHue();
                case 1: return Utility.RandomGreenHue();
                case 2: return Utility.RandomRedHue();
                case 3: return Utility.RandomYellowHue();
                case 4: return Utility.RandomNeutralHue();
            }
        }

        public virtual int GetShoeHue()
        {
            if (0.1 > Utility.RandomDouble())
                return 0;

            return Utility.RandomNeutralHue();
        }

        /// <summary>
        /// Standard outfit: random-family shirt, GetShoeHue shoes, one rolled hair hue for hair and
        /// facial hair, then legwear chosen by Female.
        /// </summary>
        public virtual void InitOutfit()
        {
            switch ( Utility.Random(3) )
            {
                case 0:
                    {
                        AddItem(new FancyShirt(GetRandomHue()));
                        break;
                    }
                case 1:
                    {
                        AddItem(new Doublet(GetRandomHue()));
                        break;
                    }
                case 2:
                    {
                        AddItem(new Shirt(GetRandomHue()));
                        break;
                    }
            }

            switch ( ShoeType )
            {
                case VendorShoeType.Shoes:
                    {
                        AddItem(new Shoes(GetShoeHue()));
                        break;
                    }
                case VendorShoeType.Boots:
                    {
                        AddItem(new Boots(GetShoeHue()));
                        break;
                    }
                case VendorShoeType.Sandals:
                    {
                        AddItem(new Sandals(GetShoeHue()));
                        break;
                    }
                case VendorShoeType.ThighBoots:
                    {
                        AddItem(new ThighBoots(GetShoeHue()));
                        break;
                    }
            }

            int hairHue = GetHairHue();

            Utility.AssignRandomHair(this, hairHue);
            Utility.AssignRandomFacialHair(this, hairHue);

            // Clothing follows Female as set before InitOutfit runs, not the body set later in the
            // constructor.
            if (Female)
            {
                // With Female forced true this is the only branch reached from the constructor:
                // 1/6 short pants, 2/6 kilt, 3/6 skirt.
                switch ( Utility.Random(6) )
                {
                    case 0: AddItem(new ShortPants(GetRandomHue())); break;
                    case 1:
                    case 2: AddItem(new Kilt(GetRandomHue())); break;
                    case 3:
                    case 4:
                    case 5: AddItem(new Skirt(GetRandomHue())); break;
                }
            }
            else
            {
                switch ( Utility.Random(2) )
                {
                    case 0: AddItem(new LongPants(GetRandomHue())); break;
                    case 1: AddItem(new ShortPants(GetRandomHue())); break;
                }
            }
        }

        /// <summary>
        /// Seven equally likely lines from the inclusive 0–6 roll, said when no EmptySlimeBasin is
        /// carried.
        /// </summary>
        public virtual void SmallTalk()
        {
            switch (Utility.RandomMinMax(0, 6))
            {
                case 0:
                    {
                        Say("I'm off to Jhelom to welcome back Lydia");
                        break;
                    }
                case 1:
                    {
                        Say("Lovely day today, isn't it?");
                        break;
                    }
                case 2:
                    {
                        Say("Sorry, can't stop to talk now, I'm off to the shop!");
                        break;
                    }
                case 3:
                    {
                        Say("So hard to find good reagent dealers these days!");
                        break;
                    }
                case 4:
                    {
                        Say("It's good to see Lydia back in Jhelom. She has done so much for the flora and fauna researching community");
                        break;
                    }
                case 5:
                    {
                        Say("Lydia the researcher has returned to Jhelom! Be sure to say hello to her!");
                        break;
                    }
                case 6:
                    {
                        Say("The banks are always so crowded this time of day!");
                        break;
                    }

            }
        }

        /// <summary>
        /// Said in place of small talk when the player carries an EmptySlimeBasin.
        /// </summary>
        public virtual void GiveHint()
        {

            Say("Acid slime? I recall seeing one outside the spider cave before I travelled to Reg Volom to visit the ethereal warriors");
        }

        /// <summary>
        /// Speech fires only for a live, visible player crossing into the 3-tile radius after the
        /// 10-second cooldown, and then only on a 50% roll.
        /// </summary>
        public override void OnMovement(Mobile m, Point3D oldLocation)
        {
            if (m.Alive && !m.Hidden && m is PlayerMobile)
            {
                PlayerMobile player = m as PlayerMobile;

                int range = AutoTalkRange;

                range = AutoSpeakRange;

                if ((range >= 0) && InRange(m, range) && !InRange(oldLocation, range) && DateTime.Now >= (m_Spoken + SpeakDelay))
                {
                    if (Utility.Random(100) < 50 && m.Alive && m is PlayerMobile)
                    {
                        PlayerMobile pm = (PlayerMobile)m;

                        // Backpack lookup whose result selects hint or small talk.
                        Item backpackItem = pm.Backpack.FindItemByType(typeof(Server.Items.EmptySlimeBasin));

                        if (backpackItem == null)
                        {
                            SmallTalk();
                        }
                        else
                        {
                            GiveHint();
                        }
                    }

                    // Updated whether or not speech happened, so every qualifying entry restarts
                    // the cooldown.
                    m_Spoken = DateTime.Now;
                }
            }
        }


        /// <summary>
        /// Writes only version 0 after the base data; the forced female traits are saved by the
        /// base class.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);
        }

        /// <summary>
        /// Consumes the version int so the read order matches Serialize.
        /// </summary>
        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }

    }

    /// <summary>
    /// Villager whose garments, including shoes, all take hues from GetRandomLunaHue and whose hair
    /// is fixed at 1153. The constructor sets no body hue, so InitBody's skin hue stays.
    /// </summary>
    [CorpseName("The corpse of a poor villager")]
    public class SlimeEventLunaVillager : BaseCreature
    {
        /// <summary>
        /// Per-NPC speech timestamp shared by all players and not saved.
        /// </summary>
        DateTime m_Spoken;

        public override bool ClickTitle { get { return false; } }

        public virtual int AutoTalkRange { get { return -1; } }
        public virtual int AutoSpeakRange { get { return 3; } }

        public virtual TimeSpan SpeakDelay { get { return TimeSpan.FromSeconds(10.0); } }

        /// <summary>
        /// Rolls body, then outfit, so the legwear branch follows InitBody's gender roll.
        /// </summary>
        [Constructable]
        public SlimeEventLunaVillager() : base(AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4)
        {



            InitBody();
            InitOutfit();


            Title = "the villager";

            Fame = 0;
            Karma = 11000;
        }

        public SlimeEventLunaVillager(Serial serial)
            : base(serial)
        {
        }

        /// <summary>
        /// Stats of 125, random speech and skin hues, and a 50/50 gender that fixes body value and
        /// name list together.
        /// </summary>
        public virtual void InitBody()
        {
            InitStats(125, 125, 125);

            SpeechHue = Utility.RandomDyedHue();
            Hue = Utility.RandomSkinHue();

            if (Female = GetGender())
            {
                Body = 0x191;
                Name = NameList.RandomName("female");
            }
            else
            {
                Body = 0x190;
                Name = NameList.RandomName("male");
            }
        }

        public virtual bool GetGender()
        {
            return Utility.RandomBool();
        }

        public virtual VendorShoeType ShoeType
        {
            get
            {
                return VendorShoeType.Shoes;
            }
        }

        public virtual int GetHairHue()
        {
            return Utility.RandomHairHue();
        }

        public virtual int GetRandomHue()
        {
            switch (Utility.Random(5))
            {
                default:
                case 0: return Utility.RandomBlueHue();
                case 1: return Utility.RandomGreenHue();
                case 2: return Utility.RandomRedHue();
                case 3: return Utility.RandomYellowHue();
                case 4: return Utility.RandomNeutralHue();
            }
        }

        public virtual int GetShoeHue()
        {
            if (0.1 > Utility.RandomDouble())
                return 0;

            return Utility.RandomNeutralHue();
        }

        /// <summary>
        /// Utility.Random(20): 0 returns 0x0001 and 1 returns 0x0835, each 5%. The remaining 18
        /// values (90%) pick one of the three listed hues, one of which is 1153, the value
        /// InitOutfit uses for hair.
        /// </summary>
        public virtual int GetRandomLunaHue()
        {
            int red = Utility.Random(20);
            
            switch (red)
            {
                default:
                    return Utility.RandomList(1150, 1153, 1348);
                case (0):
                    return 0x0001;
                case (1):
                    return 0x0835;
            }
        }

        /// <summary>
        /// Every garment, shoes included, calls GetRandomLunaHue separately, so pieces can differ
        /// in hue while hair stays at one fixed value.
        /// </summary>
        public virtual void InitOutfit()
        {
            switch ( Utility.Random(3) )
            {
                case 0:
                    {
                        AddItem(new FancyShirt(GetRandomLunaHue()));
                        break;
                    }
                case 1:
                    {
                        AddItem(new Doublet(GetRandomLunaHue()));
                        break;
                    }
                case 2:
                    {
                        AddItem(new Shirt(GetRandomLunaHue()));
                        break;
                    }
            }

            switch ( ShoeType )
            {
                case VendorShoeType.Shoes:
                    {
                        AddItem(new Shoes(GetRandomLunaHue()));
                        break;
                    }
                case VendorShoeType.Boots:
                    {
                        AddItem(new Boots(GetRandomLunaHue()));
                        break;
                    }
                case VendorShoeType.Sandals:
                    {
                        AddItem(new Sandals(GetRandomLunaHue()));
                        break;
                    }
                case VendorShoeType.ThighBoots:
                    {
                        AddItem(new ThighBoots(GetRandomLunaHue()));
                        break;
                    }
            }

            // Fixed, not rolled: every Luna villager's hair and facial hair use this same hue.
            int lunaHairHue = 1153;

            Utility.AssignRandomHair(this, lunaHairHue);
            Utility.AssignRandomFacialHair(this, lunaHairHue);

            // Females: 1/6 short pants, 2/6 kilt, 3/6 skirt; males: long or short pants at 50/50.
            if (Female)
            {
                switch ( Utility.Random(6) )
                {
                    case 0: AddItem(new ShortPants(GetRandomLunaHue())); break;
                    case 1:
                    case 2: AddItem(new Kilt(GetRandomLunaHue())); break;
                    case 3:
                    case 4:
                    case 5: AddItem(new Skirt(GetRandomLunaHue())); break;
                }
            }
            else
            {
                switch ( Utility.Random(2) )
                {
                    case 0: AddItem(new LongPants(GetRandomLunaHue())); break;
                    case 1: AddItem(new ShortPants(GetRandomLunaHue())); break;
                }
            }
        }

        /// <summary>
        /// Inclusive 0–6 roll, one of seven lines at 1 in 7 each, used when no EmptySlimeBasin is
        /// carried.
        /// </summary>
        public virtual void SmallTalk()
        {
            switch (Utility.RandomMinMax(0, 6))
            {
                case 0:
                    {
                        Say("I have known Lydia the Jhelom researcher since she was a little girl. She and her father used to live here in Luna");
                        break;
                    }
                case 1:
                    {
                        Say("Isn't luna a lovely city? You can practically feel the positive energy flowing through you!");
                        break;
                    }
                case 2:
                    {
                        Say("Do you believe in the virtues of Lord British? I certainly do!");
                        break;
                    }
                case 3:
                    {
                        Say("Sorry, I can't talk right now. I am off to tithe some gold");
                        break;
                    }
                case 4:
                    {
                        Say("Luna is a peaceful town, thanks to the work of our chivalrous guardians!");
                        break;
                    }
                case 5:
                    {
                        Say("You look exhausted, you should rest at the inn. Be careful not to overexert yourself");
                        break;
                    }
                case 6:
                    {
                        Say("Lydia the researcher should be back at home in Jhelom. If you see her, please say hello on my behalf");
                        break;
                    }

            }
        }

        /// <summary>
        /// Chosen instead of SmallTalk when OnMovement finds an EmptySlimeBasin in the player's
        /// backpack.
        /// </summary>
        public virtual void GiveHint()
        {
            Say("It just so happens I have seen one of these 'acid slimes'. It was during a rescue in the britain sewers of Felucca that I spotted the acid slime");
        }

        /// <summary>
        /// Same movement trigger as the other NPCs: live, unhidden players only, on entering the
        /// radius, with a 10-second cooldown.
        /// </summary>
        public override void OnMovement(Mobile m, Point3D oldLocation)
        {
            if (m.Alive && !m.Hidden && m is PlayerMobile)
            {
                PlayerMobile player = m as PlayerMobile;

                int range = AutoTalkRange;

                range = AutoSpeakRange;

                // Example: a player steps from 5 tiles to 3 tiles away 20 s after the last trigger
                // and passes. Stepping back out and in again 4 s later fails the cooldown.
                if ((range >= 0) && InRange(m, range) && !InRange(oldLocation, range) && DateTime.Now >= (m_Spoken + SpeakDelay))
                {
                    if (Utility.Random(100) < 50 && m.Alive && m is PlayerMobile)
                    {
                        PlayerMobile pm = (PlayerMobile)m;

                        Item backpackItem = pm.Backpack.FindItemByType(typeof(Server.Items.EmptySlimeBasin));

                        if (backpackItem == null)
                        {
                            SmallTalk();
                        }
                        else
                        {
                            GiveHint();
                        }
                    }

                    // Stamped even when the 50% roll stayed silent, so the cooldown counts from
                    // every qualifying entry.
                    m_Spoken = DateTime.Now;
                }
            }
        }


        /// <summary>
        /// Only version 0 follows the base state; any field added later must be written after it
        /// and read in the same order.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);
        }

        /// <summary>
        /// Reads the version int to keep the stream aligned with Serialize; nothing else is
        /// restored here.
        /// </summary>
        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }


    }
}
