/*
 * A hostile mounted smuggler NPC: a melee fighter with randomized stats, high resistances and
 * fixed dark-hued gear. It rides a named beetle that sometimes carries the StolenReleasePapers
 * Sawyer rewards. It always counts as a murderer, is immune to bards, drops rich loot and saves
 * only a version number.
 */
using Server;
using Server.Items;
using Server.Mobiles;

namespace Server.Mobiles
{
    [CorpseName("a smuggler corpse")]
    public class smugglernpc : BaseCreature
    {
        public override bool ClickTitle { get { return false; } }

        [Constructable]
        public smugglernpc() : base(AIType.AI_Melee, FightMode.Closest, 10, 1, 0.13, 0.24)
        {
            SpeechHue = Utility.RandomDyedHue();

            Hue = Utility.RandomSkinHue();
			
            Name = "a smuggler";
            // The assignment both sets Female and tests it, so female smugglers get body 401 and
            // males body 400.
            if (Female = Utility.RandomBool())
            {
                Body = 401;
            }
            else
            {
                Body = 400;
            }
			
			Body = Body;

            Hue = Utility.RandomSkinHue();

            SetStr(80, 110);
            SetDex(67, 100);
            SetInt(15, 45);

			SetDamage(11, 17);

            // Each of the five resistances is rolled separately in the 45 to 70 range.
            SetResistance(ResistanceType.Physical, 45, 70);
            SetResistance(ResistanceType.Fire, 45, 70);
            SetResistance(ResistanceType.Cold, 45, 70);
            SetResistance(ResistanceType.Poison, 45, 70);
            SetResistance(ResistanceType.Energy, 45, 70);
			
            SetSkill(SkillName.Fencing, 70.0, 100.0);
            SetSkill(SkillName.Macing, 90.0, 100.0);
            SetSkill( SkillName.MagicResist, 110.1, 100.0 );
            SetSkill(SkillName.Removal, 92.6, 150.5 );
            SetSkill(SkillName.Tactics, 90.0, 100.0);
            SetSkill(SkillName.Ninjitsu, 10.0, 100.0);
			
			Fame = 700;
			Karma = -700;
			
			AddItem(new SamuraiTabi());
			
			int Neutral = Utility.RandomNeutralHue();

            AddItem(new Robe(1836));


			LeatherGloves gloves = new LeatherGloves();
			gloves.Hue = 1;
			AddItem(gloves);


			BoneHelm helm = new BoneHelm();
			helm.Hue = 132;
			AddItem(helm);


			RadiantScimitar RScimitar = new RadiantScimitar();
			RScimitar.Hue = 132;
			AddItem(RScimitar);
			
            Utility.AssignRandomHair(this);


			Beetle beetle = new Beetle();
			// Setting Rider mounts the smuggler on the new beetle. Any papers go into the beetle's
			// backpack, not the smuggler's own loot.
			beetle.Rider = this;
			
			// About 15% of smugglers spawn with one paper on their beetle.
			if (Utility.RandomDouble() < 0.15)
			{	
				beetle.AddToBackpack( new StolenReleasePapers() );
			}
			
			beetle.Name = "a smuggler's Beetle";
			beetle.Hue = 2406;
        }

        public override void OnDeath(Container c)
        {
            base.OnDeath(c);
        }
		
		public override void GenerateLoot()
        {
            AddLoot(LootPack.Rich);
        }

        /// <summary>
        /// AlwaysMurderer true makes the smuggler count as a murderer regardless of its Karma.
        /// </summary>
        public override bool AlwaysMurderer { get { return true; } }
		public override bool BardImmune { get { return true; } }
        public override bool ShowFameTitle { get { return false; } }

        public smugglernpc(Serial serial) : base(serial)
        {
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
