/*
 * A blessed spirit that speaks a fixed hint to approaching players. Only living, visible player
 * characters who step from outside to within 3 tiles trigger it, and at most once every 10
 * seconds. A SoundOfSpirits in the backpack decides whether the player receives the hint or a
 * message that the spirit cannot be heard.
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
    public class HintGhostB : BaseCreature
    {
        public override bool ClickTitle
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Shared across all players and not saved. One player's approach silences the spirit for
        /// everyone for SpeakDelay, and it answers immediately after a load.
        /// </summary>
        DateTime m_Spoken;
        /// <summary>
        /// At -1 the AutoTalkRange clause of the trigger can never pass, so only AutoSpeakRange
        /// decides.
        /// </summary>
        public virtual int AutoTalkRange{ get{ return -1; } }
        public virtual int AutoSpeakRange{ get{ return 3; } }
        public virtual TimeSpan SpeakDelay{ get{ return TimeSpan.FromSeconds( 10.0 ); } }
        [Constructable]
        public HintGhostB() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
        {
            Name = "a wandering spirit";
            Body = 401;
            Hue = 0;

            BaseSoundID = 263;

            // Blessed with FightMode.None, so the spirit stays out of combat whatever its stats.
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
                // True only when crossing into the range: inside it now, but outside it at
                // oldLocation. Walking around within the 3 tiles does not count.
                if( AutoTalkRange >= 0 && InRange( m, AutoTalkRange ) && !InRange( oldLocation, AutoTalkRange ) ||
                    AutoSpeakRange >= 0 && InRange( m, AutoSpeakRange ) && !InRange( oldLocation, AutoSpeakRange ) )
                {
                // The 10-second gate is checked before the backpack, so even an unheard message
                // uses up the delay.
                if( DateTime.Now >= m_Spoken + SpeakDelay )
                {

                if( m.Alive && m is PlayerMobile )
                {

                    PlayerMobile k = (PlayerMobile) m;
							Container pack = k.Backpack;
							if ( pack != null )
							{
                        // Any SoundOfSpirits found through the backpack's contents unlocks the
                        // hint.
                        Item q = k.Backpack.FindItemByType( typeof( SoundOfSpirits ) );
                        if( q == null )
                        {
                            k.SendMessage("The spirit speaks, but you cannot hear it");
                        }
                        else
                        {
                            k.SendMessage("The spirit speaks: Graymalkin is hiding near an odd tree in the Dark Woods. Try calling his name at the tree. ");
                        }
								}
						}
						// Restamped whether or not a message went out, including when the player
						// has no backpack.
						m_Spoken = DateTime.Now;
						}
						}
						}
						}


        public HintGhostB(Serial serial) : base(serial)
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
