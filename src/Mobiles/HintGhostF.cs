/*
 * A blessed spirit that whispers a fixed hint to players entering a 3-tile radius. OnMovement
 * requires a living, visible player character moving from outside to inside that radius, and 10
 * seconds since the spirit last spoke. Players carrying a SoundOfSpirits in their backpack get the
 * hint; others are told the spirit cannot be heard.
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
    public class HintGhostF : BaseCreature
    {
        public override bool ClickTitle
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// One timestamp for all players and not saved. After anyone triggers the spirit, it stays
        /// silent for everyone for SpeakDelay; after a load it speaks on the first approach.
        /// </summary>
        DateTime m_Spoken;
        /// <summary>
        /// Negative here, which disables the AutoTalkRange clause; only AutoSpeakRange matters.
        /// </summary>
        public virtual int AutoTalkRange{ get{ return -1; } }
        public virtual int AutoSpeakRange{ get{ return 3; } }
        public virtual TimeSpan SpeakDelay{ get{ return TimeSpan.FromSeconds( 10.0 ); } }
        [Constructable]
        public HintGhostF() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
        {
            Name = "a wandering spirit";
            Body = 401;
            Hue = 0;

            BaseSoundID = 263;

            // Blessed and FightMode.None keep it out of fights, so the combat stats are not used
            // in combat.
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
                // Triggers only when the player enters range, not while they stay inside it.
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
                        // The backpack contents are searched for a SoundOfSpirits; finding one
                        // switches the reply to the hint.
                        Item q = k.Backpack.FindItemByType( typeof( SoundOfSpirits ) );
                        if( q == null )
                        {
                            k.SendMessage("The spirit speaks, but you cannot hear it");
                        }
                        else
                        {
                            k.SendMessage("The spirit speaks: Gladis the Recluse always mutters 'brats' at that teleporter of hers.");
                        }
								}
						}
						// Updated even if the player had no backpack, so the 10-second silence
						// starts regardless.
						m_Spoken = DateTime.Now;
						}
						}
						}
						}


        public HintGhostF(Serial serial) : base(serial)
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
