/*
 * Defines a good-aligned fairy that starts innocent, attacks evil targets and spends its idle
 * thinking on healing. OnThink sometimes strikes a player combatant with HolySpell. Outside
 * combat, OnThink chooses a heal target and passes it to DoHeal: its master when ordered to stay,
 * come or follow, any nearby hurt target that is not evil, or itself when its hits are low.
 * OnMovement offers the same healing to hurt players who step into a two-tile ring around it.
 * OnThink, OnMovement and DoHeal share healtarget and lastheal, and DoHeal enforces a four-second
 * gap between attempts.
 */
using System;
using Server.Misc;
using Server.Items;
using Server.Network;
using Server.Mobiles;
using Server.Targeting;
using Server.Spells;
using Server.Spells.First;
using Server.Spells.Second;
using Server.Spells.Eighth;

namespace Server.Mobiles
{
    [CorpseName( "a fairy corpse" )]
    public class Fairy : BaseCreature
    {
        /// <summary>
        /// Checked in OnMovement so that a dead player who was the fairy's last combatant is
        /// refused resurrection.
        /// </summary>
        private Mobile lastcombatant;
        private Mobile healtarget;
        private DateTime lastheal;

        public override bool InitialInnocent
        {
            get
            {
                return true;
            }
        }
        [Constructable]
        public Fairy() : base( AIType.AI_Super, FightMode.Evil, 10, 1, 0.2, 0.4 )
        {
            Name = "A fairy";
            Body = 176;
            BaseSoundID = 1127;
            Hue = Utility.RandomList( 1150, 1153, 1154, 1151, 1165 );

            SetStr( 221, 230 );
            SetDex( 501, 600 );
            SetInt( 401, 450 );

            SetHits( 337, 489 );
            SetDamage( 15, 22 );
            SetDamageType( ResistanceType.Physical, 100 );

            SetResistance( ResistanceType.Physical, 80, 90 );
            SetResistance( ResistanceType.Fire, 40, 50 );
            SetResistance( ResistanceType.Cold, 40, 50 );
            SetResistance( ResistanceType.Poison, 60, 70 );
            SetResistance( ResistanceType.Energy, 70, 80 );

            SetSkill( SkillName.EvalInt, 105.1, 111.0 );
            SetSkill( SkillName.Magery, 105.0, 111.0 );
            SetSkill( SkillName.Meditation, 100.1, 110.0 );

            SetSkill( SkillName.MagicResist, 120.5, 160.0 );

            SetSkill( SkillName.Tactics, 25.1, 40.0 );
            SetSkill( SkillName.Wrestling, 25.1, 40.5 );

            Fame = 11000;
            Karma = 11000;

            VirtualArmor = 100;
        }
        public override void GenerateLoot()
        {
            this.AddLoot( LootPack.FilthyRich, 2 );
            this.AddLoot( LootPack.MedScrolls, 4 );
            this.AddLoot( LootPack.Gems, 6 );
        }
        public override HideType HideType{ get{ return HideType.Spined; } }
        public override int Hides{ get{ return 15; } }
        public override int Meat{ get{ return 4; } }

        public Fairy( Serial serial ) : base( serial )
        {
        }

        public void DoHeal()
        {
            // Four-second cooldown. lastheal is stamped before the target checks, so a call that
            // finds no usable target still starts a new cooldown.
            if ( lastheal + TimeSpan.FromSeconds( 4 ) > DateTime.Now )
                return;
            lastheal = DateTime.Now;
            if ( healtarget == null ) return;
            if ( !healtarget.InRange( this, 2 ) ) return;
            // A pending target cursor aimed at the current combatant is cancelled instead of being
            // used for a heal.
            if ( Target != null && healtarget == Combatant )
            {
                Target.Cancel( this, TargetCancelType.Canceled );
                return;
            }
            // Order of care: cure poison first, then heal a living hurt target, then resurrect a
            // dead one. Each spell is cast without a scroll, and its target cursor is answered on
            // a later think.
            if ( healtarget.Poison != null )
            {
                new CureSpell( this, null ).Cast();
                return;
            }
            else if ( healtarget.Alive && healtarget.Hits < healtarget.HitsMax )
            {
                new HealSpell( this, null ).Cast();
                return;
            }
            else if ( !healtarget.Alive )
            {
                new ResurrectionSpell( this, null ).Cast();
            }
        }
        public override void OnThink()
        {
            base.OnThink();
            {
                // Three independent rolls must all pass, so 0.05 × 0.2 × 0.3 gives a 0.3 percent
                // chance per think. The strike also needs a player combatant who is not blessed
                // and is within 20 tiles.
                if ( Combatant != null && 0.05 >= Utility.RandomDouble() && 0.2 >= Utility.RandomDouble() && Utility.RandomDouble() <= 0.3 && Combatant.Player && !Combatant.Blessed && Combatant.InRange( this, 20 ) )
                {
                    Mobile m = Combatant;

                    HolySpell( m );
                }
            }
            if ( Combatant != null ) return;
            {
                Target t = Target;
                // A beneficial target cursor, such as one from the spells DoHeal casts, is
                // answered with healtarget.
                if ( t != null )
                    if ( ( t.Flags & TargetFlags.Beneficial ) != 0 )
                        if ( healtarget != null )
                        {
                            if ( healtarget != null )
                            {
                                t.Invoke( this, healtarget );
                            }
                            else
                                Target.Cancel( this, TargetCancelType.Canceled );
                        }
            }
            // No new heal starts while a spell is still being cast.
            if ( Spell != null && Spell.IsCasting )
                return;
            {
                // Under Stay, Come or Follow, the master becomes healtarget, with the control
                // master taking precedence over the summon master, and is healed when hurt.
                if ( ControlOrder == OrderType.Stay || ControlOrder == OrderType.Come || ControlOrder == OrderType.Follow )
                {
                    if ( ControlMaster != null )
                    {
                        healtarget = ControlMaster;
                        if ( healtarget.Hits < healtarget.HitsMax )
                        {
                            DoHeal();
                            return;
                        }
                    }
                    else if ( SummonMaster != null )
                    {
                        healtarget = SummonMaster;
                        if ( healtarget.Hits < healtarget.HitsMax )
                        {
                            DoHeal();
                            return;
                        }
                    }
                }
            }
            // Any other hurt target within 2 tiles is healed only if its Karma is 0 or higher.
            if ( healtarget != null && InRange( healtarget, 2 ) && healtarget.Hits < healtarget.HitsMax && healtarget.Karma >= 0 )
                DoHeal();
            // Uses integer division: with HitsMax 400 the threshold is 133, so Hits of 132 or
            // lower make the fairy its own healtarget. The Karma-checked heal above then picks
            // this up on a later think, since the fairy is always in range of itself and starts
            // with Karma 11000.
            if ( Hits < HitsMax / 3 ) //sorry in low hits, you get to heal me first
            {
                healtarget = this;
            }
            if ( Combatant != null )
                lastcombatant = Combatant;
        }
        public override void OnMovement( Mobile m, Point3D oldLocation )
        {
            // Heals offered on movement wait five seconds after the last heal attempt.
            if ( lastheal + TimeSpan.FromSeconds( 5 ) > DateTime.Now )
                return;
            {
                // Qualifies only a player who is not frozen, is not one of its masters, is in line
                // of sight, and has just moved from beyond 2 tiles to exactly 2 tiles away.
                if ( !m.Frozen && InRange( m, 2 ) && !InRange( oldLocation, 2 ) && !InRange( m, 1 ) && InLOS( m ) && m.Player && m != ControlMaster && m != SummonMaster )
                {
                    // A dead player is turned away if they were the last combatant or have Karma
                    // of 0 or below. Anyone else reaches DoHeal only when Hits is below HitsMax.
                    if ( !m.Alive && m == lastcombatant )
                    {
                        Say( "You tried to hurt me and deserve to remain dead!" );
                        return;
                    }
                    else if ( !m.Alive && m.Karma <= 0 )
                    {
                        Say( "You may rot for your evil ways!" );
                        return;
                    }
                    else if ( m.Hits < m.HitsMax )
                    {
                        healtarget = m;
                        DoHeal();
                    }
                }
            }
        }
        public override OppositionGroup OppositionGroup
        {
            get
            {
                return OppositionGroup.FeyAndUndead;
            }
        }
        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );

            writer.Write( (int) 0 ); // version
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );

            int version = reader.ReadInt();
        }
        public void HolySpell( Mobile defender )
        {
            if ( !CanBeHarmful( defender, false ) )
                return;
            DoHarmful( defender );
            int damage = 0;

            // Damage grows with evil: Karma -25000 gives 25000 / 500 = 50, while -3000 gives 6,
            // which is raised to the floor of 10. Good targets take less: 15000 or more takes 1,
            // 7000 to 14999 takes 5, and 0 to 6999 takes 10.
            if ( defender.Karma < 0 )
            {
                damage = defender.Karma / -500;
                if ( damage < 10 )
                    damage = 10;
            }
            else if ( defender.Karma >= 15000 )
            {
                damage = 1;
            }
            else if ( defender.Karma >= 7000 )
            {
                damage = 5;
            }
            else
            {
                damage = 10;
            }

            Effects.SendLocationParticles( EffectItem.Create( defender.Location, defender.Map, EffectItem.DefaultDuration ), 0x36B0, 1, 20, 0x481, 7, 9915, 0 );

            defender.FixedParticles( 0x37C4, 1, 8, 9502, 0x481, 4, EffectLayer.Head );
            defender.PlaySound( 0x2F6 );
            // The true flag and the 100 in the first share send all of the damage as physical
            // while ignoring armor.
            AOS.Damage( defender, this, damage, true, 100, 0, 0, 0, 0 );

            defender.SendMessage( "You've been hit by holy energy" );
        }
    }
}
