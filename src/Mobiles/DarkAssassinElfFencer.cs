/*
 * Defines a hostile dark elf fencer creature that starts hidden, with fixed ranges for its stats,
 * skills and resistances and a set of hued equipment. The constructor rolls all random attributes
 * once, and BaseCreature then uses them in combat. On death it adds holiday items to the corpse on
 * top of the loot packs from GenerateLoot. Its only saved state is a version number after the base
 * data.
 */
using Server.Items;
using Server.Targeting;
using Server.Spells;  
using Server.Network;


namespace Server.Mobiles 
{
	[CorpseName( "a Dark Elf corpse" )]
    public class DarkAssassinElfFencer : BaseCreature
    {
        /// <summary>
        /// Uses Super AI and attacks the closest target, with perception range 10, fight range 1
        /// and speeds of 0.2 and 0.4 seconds.
        /// </summary>
        [Constructable]
        public DarkAssassinElfFencer()
            : base(AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4)
        {
            SpeechHue = Utility.RandomDyedHue();
            Hue = Utility.RandomSkinHue();
            
            Name = "a Dark Assassin Elf Fencer";
            Race = Race.Elf;
			
            // Assigns Female from a coin flip and uses the same result to pick the female or male
            // body.
            if (Female = Utility.RandomBool())
            {
                Body = 401;
            }
            else
            {
                Body = 400;
            }
			
            // Rolls the skin hue again, replacing the one set earlier.
            Hue = Utility.RandomSkinHue();
			
            SetStr(326, 375);
            SetDex(313, 453);
            SetInt(101, 110);

            SetHits(301, 400);
            SetMana(101, 110);

            SetDamage(05, 08);

            // The damage split sums to 100: half cold, half poison and none physical.
            SetDamageType(ResistanceType.Physical, 0);
            SetDamageType(ResistanceType.Cold, 50);
            SetDamageType(ResistanceType.Poison, 50);

            SetResistance(ResistanceType.Physical, 25, 45);
            SetResistance(ResistanceType.Fire, 20, 40);
            SetResistance(ResistanceType.Cold, 25, 45);
            SetResistance(ResistanceType.Poison, 20, 40);
            SetResistance(ResistanceType.Energy, 65, 75);

            SetSkill(SkillName.Swords, 115.1, 130.0);
            SetSkill(SkillName.Tactics, 115.1, 130.0);
            SetSkill(SkillName.Anatomy, 110.1, 125.0);
            SetSkill(SkillName.Ninjitsu, 120.1, 140.0);
            SetSkill(SkillName.Stealth, 100.1, 120.0);
            SetSkill(SkillName.Hiding, 100.1, 120.0);
            SetSkill(SkillName.Meditation, 120.0);
            SetSkill(SkillName.Focus, 120.0);

            Fame = 9500;
            Karma = -9500;
            
            BoneHelm GLH = new BoneHelm();
            GLH.Hue = 2406;
            AddItem(GLH);
           
            WoodlandGorget GLG = new WoodlandGorget();
            GLG.Hue = 2401;
            AddItem(GLG);
           
            ClothNinjaJacket GLJ = new ClothNinjaJacket();
            GLJ.Hue = 2406;
            AddItem(GLJ);
            
            LeatherNinjaPants GLP = new LeatherNinjaPants();
            GLP.Hue = 2406;
            AddItem(GLP);
            
            WoodlandGloves GLHA = new WoodlandGloves();
            GLHA.Hue = 2401;
            AddItem(GLHA);
            
            ElvenBoots GLA = new ElvenBoots();
            GLA.Hue = 2401;
            AddItem(GLA);
			
			AssassinSpike p;
            p = new AssassinSpike();
            p.Hue = 2401;
            // The weapon is set not movable, unlike the worn armor.
            p.Movable = (false);
            AddItem(p);

            // Hair ID 0 leaves the creature bald, and it starts hidden.
            HairItemID = 0;
			Hidden = true;
        }
		
		public override void OnDeath( Container c )
		{
			// Base death handling runs first, then extras go into the corpse container c: the ore
			// every time, a SurpriseStocking at default intensity with a 5% chance, and a wrapped
			// gift every time.
			base.OnDeath( c );

            c.DropItem( new CoalOre( 2, 5 ) );
			
			if( 0.05 > Utility.RandomDouble() )
				c.DropItem( new SurpriseStocking() );
						
			c.DropItem( new WrappedChristmasGift() );
        }

        public override void GenerateLoot()
        {
         // Two FilthyRich packs plus one Rich pack.
         AddLoot( LootPack.FilthyRich, 2 );
         AddLoot( LootPack.Rich );
        }

        /// <summary>
        /// The creature is immune to bard abilities, can loot corpses and is always a murderer,
        /// while its title on click and its fame title are both turned off.
        /// </summary>
        public override bool BardImmune
        {
            get
            {
                return true;
            }
        }

        public override bool CanRummageCorpses
        {
            get
            {
                return true;
            }
        }

        public override bool AlwaysMurderer
        {
            get
            {
                return true;
            }
        }

        public override bool ClickTitle
        { 
            get 
            { 
                return false; 
            } 
        }

        public override bool ShowFameTitle
        {
            get
            {
                return false;
            }
        }

        public DarkAssassinElfFencer(Serial serial)
            : base(serial)
        {
        }
        
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write(0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            // The version is read and discarded so the reader stays aligned with Serialize.
            reader.ReadInt();
        }
    }
}
