/*
 * An armoured, team-coloured fighter that passes a football around. The constructor picks the red
 * or blue team, sets stats, skills and resistances, and dresses the player in plate whose helm,
 * gloves, arms and legs take the team hue. About 15% of players also get a FootBall in their pack.
 * OnThink runs the passing logic at most once every ten seconds. A player carrying the ball who is
 * hurt enough or in combat throws it to a random teammate in sight within 20 tiles who has at
 * least as many hit points.
 */
using System;
using Server.Misc;
using Server.Items;
using System.Collections.Generic;


namespace Server.Mobiles
{
    [CorpseName("a sports injury victim")]
    public class FootballPlayer : BaseCreature
    {
        #region Constructors
        [Constructable]
        public FootballPlayer()
            : this(Utility.RandomBool())
        {
        }
        [Constructable]
        public FootballPlayer(bool red)
            : base(AIType.AI_Super, FightMode.Closest, 10, 1, .05, .14)
        {
            SpeechHue = Utility.RandomDyedHue();
            Hue = Utility.RandomSkinHue();
            Name = "a football player";
            Female = false;
            Body = 400;
            HairItemID = 0;

            SetStr(140, 140);
            SetDex(200, 400);
            SetInt(10, 40);

            SetHits(100, 100);
            SetMana(50, 50);


            SetDamage(15, 25);

            SetDamageType(ResistanceType.Physical, 70);

            SetResistance(ResistanceType.Physical, 70, 90);
            SetResistance(ResistanceType.Fire, 40, 50);
            SetResistance(ResistanceType.Cold, 20, 40);
            SetResistance(ResistanceType.Poison, 30, 50);
            SetResistance(ResistanceType.Energy, 50, 60);

            SetSkill(SkillName.Tactics, 120.0);
            SetSkill(SkillName.Anatomy, 120.0);
            SetSkill(SkillName.Wrestling, 160.0);
            SetSkill(SkillName.Healing, 120.0);
            Fame = 7000;
            Karma = -1900;

            // Team 2 for red and 1 for blue. OnThink compares Team values to choose who to pass
            // to.
            if (red)
                Team = 2;
            else
                Team = 1;

            var helm = new PlateHelm();
            // The team hue is 34 for red and 105 for blue. The chest and gorget use 1150 for both
            // teams.
            helm.Hue = red ? 34 : 105;
            AddItem(helm);
            var gloves = new PlateGloves();
            gloves.Hue = red ? 34 : 105;
            AddItem(gloves);
            var arms = new PlateArms();
            arms.Hue = red ? 34 : 105;
            AddItem(arms);
            var tunic = new PlateChest();
            tunic.Hue = 1150;
            AddItem(tunic);
            var legs = new PlateLegs();
            legs.Hue = red ? 34 : 105;
            AddItem(legs);
            var gorget = new PlateGorget();
            gorget.Hue = 1150;
            AddItem(gorget);

            // About 15% of players start with a ball.
            if (0.15 > Utility.RandomDouble())
            {
                PackItem(new FootBall());
            }
        }
        #endregion

        #region AI Overrides
        private DateTime m_lastthink;

        public override void OnThink()
        {
            // Limits the passing check to once every ten seconds. m_lastthink starts at its
            // default minimum value, so the first think runs the check.
            if (m_lastthink + TimeSpan.FromSeconds(10.0) < DateTime.Now)
            {
                // Passes whenever in combat. Out of combat, the chance grows as health drops:
                // Random(70) gives 0–69, so at full health the player never passes, and at 35%
                // hits it passes when the roll exceeds 35, which is 34 times in 70.
                if (Utility.Random(70) > this.HitsPerc || Combatant != null)
                {
                    if (Backpack != null && Backpack.GetAmount(typeof(FootBall)) > 0)
                    {
                        List<Mobile> list = new List<Mobile>();
                        foreach (Mobile foe in this.GetMobilesInRange(20))
                        {
                            // Considers only same-team mobiles in line of sight whose hits are at
                            // least the thrower's, so the ball moves toward healthier teammates.
                            if (this != foe && InLOS(foe) && Team == foe.Team && Hits <= foe.Hits)
                            {
                                list.Add(foe);
                            }
                        }
                        if (list.Count > 0)
                        {
                            Item ball = Backpack.FindItemByType(typeof(FootBall));
                            // Throw decides the catch. With the 200–400 Dex range set above, a
                            // FootballPlayer catcher never drops the ball.
                            if (ball != null)
                                (ball as FootBall).Throw(this, list[Utility.Random(list.Count)]);
                        }
                    }
                }
                // Updated whether or not a pass happened, so the ten-second gap holds either way.
                m_lastthink = DateTime.Now;
            }

        }
        #endregion

        #region Definitions
        public override void GenerateLoot()
        {
            AddLoot(LootPack.FilthyRich);
            AddLoot(LootPack.Average);
            AddLoot(LootPack.Potions);
        }
        public override bool BardImmune { get { return true; } }
        public override bool ShowFameTitle { get { return false; } }
        public override bool ClickTitle { get { return false; } }
        #endregion

        #region Deserialization/Serialization
        public FootballPlayer(Serial serial) : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write(0);//version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        }
        #endregion
    }
}
