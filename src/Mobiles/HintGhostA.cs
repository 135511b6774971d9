/*
 * A blessed, non-fighting spirit that gives a fixed hint to players who walk up to it. OnMovement
 * reacts only to living, visible player characters who cross from outside to within AutoSpeakRange
 * (3 tiles). If SpeakDelay (10 seconds) has passed since m_Spoken, the player gets the hint when
 * their backpack holds a SoundOfSpirits, or a "cannot hear" message otherwise. m_Spoken is then
 * restamped.
 */
using System;
using Server;
using Server.Items;
using Server.Misc;
using Server.ContextMenus;
using Server.Prompts;
using Server.Mobiles;
using Server.Engines.Quests;

namespace Server.Mobiles
{
    [CorpseName("The corpse of a spirit")]
    public class HintGhostA : BaseCreature
    {
        public override bool ClickTitle
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Last time the spirit spoke. It is one value for all players, so speaking to one player
        /// silences the spirit for everyone for SpeakDelay. It is not saved, so after a restart the
        /// first qualifying approach is answered at once.
        /// </summary>
        DateTime m_Spoken;
        /// <summary>
        /// A negative value turns off the AutoTalkRange half of the range test, leaving
        /// AutoSpeakRange as the only trigger.
        /// </summary>
        public virtual int AutoTalkRange{ get{ return -1; } }
        public virtual int AutoSpeakRange{ get{ return 3; } }
        public virtual TimeSpan SpeakDelay{ get{ return TimeSpan.FromSeconds( 10.0 ); } }
        [Constructable]
        public HintGhostA() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
        {
            Name = "a wandering spirit";
            Body = 401;
            Hue = 0;

            BaseSoundID = 263;

            // Blessed together with FightMode.None keeps the spirit out of combat, so the stats
            // below never come into play in a fight.
            Blessed = true;

            SetStr( 26, 40 );
            SetDex( 26, 40 );
            SetInt( 26, 40 );

            SetHits( 16, 24 );

            SetDamage( 0 );

            SetDamageType( ResistanceType.Physical, 100 );

            SetResistance( ResistanceType.Physical, 200 );
            SetResistance( ResistanceType.Fire, 200 );
            SetResistance( ResistanceType.Cold, 200 );
            SetResistance( ResistanceType.Poison, 200 );
            SetResistance( ResistanceType.Energy, 200 );

            SetSkill( SkillName.MagicResist, 20.1, 30.0 );
            SetSkill( SkillName.Swords, 20.1, 30.0 );
            SetSkill( SkillName.Tactics, 20.1, 30.0 );
            SetSkill( SkillName.Wrestling, 200.1, 300.0 );

            HoodedShroudOfShadows shroud = new HoodedShroudOfShadows();
            shroud.Movable = false;
            shroud.Hue = 1001;
            AddItem( shroud );
        }

    public override void OnMovement( Mobile m, Point3D oldLocation )
    {
        if( m.Alive && !m.Hidden && m is PlayerMobile )
        {
                PlayerMobile pm = (PlayerMobile)m;
                // Fires only on entry: the player is within range now and their previous location
                // was not. Moving about inside the 3 tiles does not retrigger it.
                if( AutoTalkRange >= 0 && InRange( m, AutoTalkRange ) && !InRange( oldLocation, AutoTalkRange ) ||
                    AutoSpeakRange >= 0 && InRange( m, AutoSpeakRange ) && !InRange( oldLocation, AutoSpeakRange ) )
                {
                if( DateTime.Now >= m_Spoken + SpeakDelay )
                {

                if( m.Alive && m is PlayerMobile )
                {

                    PlayerMobile k = (PlayerMobile) m;
							Container pack = k.Backpack;
							if ( pack != null )
							{
                        // The search looks at the backpack's contents, so carrying a
                        // SoundOfSpirits anywhere in the pack unlocks the hint.
                        Item q = k.Backpack.FindItemByType( typeof( SoundOfSpirits ) );
                        if( q == null )
                        {
                            k.SendMessage("The spirit speaks, but you cannot hear it");
                        }
                        else
                        {
                            k.SendMessage("The spirit speaks: The best kept secrets are hidden well. Visualize your surroundings.");
                        }
								}
						}
						// Stamped even when the player had no backpack and got no message, which
						// still starts the 10-second silence.
						m_Spoken = DateTime.Now;
						}
						}
						}
						}


        public HintGhostA(Serial serial) : base(serial)
        {
        }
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
