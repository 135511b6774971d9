/*
 * A blessed, non-fighting bunny NPC that talks about the egg hunt. OnMovement fires its speech
 * when a living, visible player moves from outside to inside three tiles of it, provided ten
 * seconds have passed since the last trigger. On a trigger it has an even chance of saying one of
 * seven random lines, and the timestamp resets either way. OnThink occasionally recolours the
 * bunny. Speech timing is not saved, so it starts over after a load.
 */
using System;
using Server.Items;
using Server.ContextMenus;
using Server.Misc;

namespace Server.Mobiles
{
    [CorpseName("The corpse of the poor Easter Bunny")]
    public class EasterBunnyNPC : BaseCreature
    {
        /// <summary>
        /// Time of the last speech trigger. It starts at DateTime.MinValue, so the first approach
        /// is never held back by the delay.
        /// </summary>
        private DateTime m_Spoken;
        public override bool ClickTitle { get { return false; } }
        public virtual int AutoTalkRange { get { return -1; } }
        /// <summary>
        /// Radius in tiles that triggers speech. A subclass returning a negative value turns speech
        /// off, because OnMovement requires the value to be at least 0.
        /// </summary>
        public virtual int AutoSpeakRange { get { return 3; } } // -1 to disable
        public virtual TimeSpan SpeakDelay { get { return TimeSpan.FromSeconds(10); } }

        [Constructable]
        public EasterBunnyNPC()
            : base(AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4)
        {
            InitBody();
            Blessed = true;
            Name = "The Easter Bunny";
            Fame = 110000;
            Karma = 110000;
        }

        public EasterBunnyNPC(Serial serial)
            : base(serial)
        {
        }
        public virtual void InitBody()
        {
            InitStats(125, 125, 125);
            SpeechHue = 1153;
            Body = 0x0CD; // bunny body
        }

        public override void OnThink()
        {
            // On each think there is a 1.5% chance of switching to a random dyed hue.
            if (Utility.RandomDouble() <= 0.015) // 1.5% chance to randomize mood ring hue
            {
                Hue = Utility.RandomDyedHue();
            }
            base.OnThink();
        }

        public virtual void SmallTalk()
        {
            // RandomMinMax includes both ends, so each of the seven lines is equally likely and
            // the default branch is never taken.
            switch (Utility.RandomMinMax(0, 6))
            {
                default: break;
                case 0: this.Say("One of my bratty bunny helpers caused a feud between Santa and I by stealing his presents!"); break;
                case 1: this.Say("If you find any of my white or gold eggs, bring them to this statue and you'll get points"); break;
                case 2: this.Say("If you get 10 points from bringing eggs in to the statue, I'll give you your Easter basket"); break;
                case 3: this.Say("Gather my eggs to collect points. White eggs are only worth 1 point, but golden eggs are worth 5"); break;
                case 4: this.Say("Santa's Christmas gifts are in the basket too! I'm doing him a favor and distributing the stolen Christmas gifts"); break;
                case 5: this.Say("I'm upset about my bunny workers taking Santa's Christmas gifts like that. I hope things will be resolved between us soon"); break;
                case 6: this.Say("Every 25 points I'll give you a prize for helping me get my Easter eggs back"); break;
            }

        }
        public override void OnMovement(Mobile m, Point3D oldLocation)
        {
            if (m.Alive && !m.Hidden && m is PlayerMobile)
            {
                PlayerMobile player = (PlayerMobile)m;
                int iAutoTalkRange = AutoTalkRange;
                int iAutoSpeakRange = AutoSpeakRange;
                // The !InRange(oldLocation) test makes it speak only on entering the radius, not
                // on every step inside it. For example, moving from 4 tiles away to 3 triggers
                // speech, but moving from 3 to 2 does not.
                if (iAutoSpeakRange >= 0 && InRange(m, iAutoSpeakRange) && !InRange(oldLocation, iAutoSpeakRange)
                    && DateTime.Now >= m_Spoken + SpeakDelay)
                {
                    // Only half of the approaches that qualify produce speech.
                    if (Utility.Random(100) < 50 && m.Alive && m is PlayerMobile)
                    {
                        PlayerMobile src = (PlayerMobile)m;

                        SmallTalk();
                    }
                    // The delay restarts even when the coin flip stays silent.
                    m_Spoken = DateTime.Now;
                }
            }
        }

        public override void Serialize(GenericWriter writer)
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
