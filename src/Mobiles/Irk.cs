/*
 * Defines Irk, a boss creature built on Changeling whose stats, skills and resistances are rolled
 * within set ranges at construction. It carries a DarkSource item and draws loot from two loot
 * packs. If it is hit while at full health by an attacker more than two tiles away, it jumps onto
 * that attacker's tile and targets them before the base damage handling runs. ResetSkills
 * reapplies the constructor's skill ranges after the base reset, and on death the corpse may
 * receive an IrkBrain.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;

namespace Server.Mobiles
{
    [CorpseName( "a Irk's corpse" )]
    public class Irk : Changeling
    {
        public override string OriginalName { get { return "Irk"; } }
        public override int OriginalHue { get { return 1161; } }
        [Constructable]
        public Irk()
        {
            Name = "Irk";
            Body = 264;
            Hue = 1161;

            BaseSoundID = 1105;

            SetStr(23, 183);
            SetDex(259, 360);
            SetInt(374, 546);
            SetHits(1006, 1064);
            SetStam(259, 360);
            SetMana(374, 546);

            SetDamage(18, 29);

            SetResistance(ResistanceType.Physical, 80, 90);
            SetResistance(ResistanceType.Fire, 41, 49);
            SetResistance(ResistanceType.Cold, 40, 50);
            SetResistance(ResistanceType.Poison, 41, 50);
            SetResistance(ResistanceType.Energy, 40, 49);

            SetSkill(SkillName.MagicResist, 132.3, 165.8);
            SetSkill(SkillName.Magery, 90.0, 95.0);
            SetSkill(SkillName.Spellweaving, 108.9, 119.7);
            SetSkill(SkillName.EvalInt, 108.4, 120.0);
            SetSkill(SkillName.Meditation, 108.9, 119.1);
            SetSkill(SkillName.Tactics, 120.1, 150.0);
            SetSkill(SkillName.Wrestling, 120.1, 150.0);

            Fame = 9500;
            Karma = -9500;

            VirtualArmor = 75;

            AddItem(new DarkSource());
        }
        public override void GenerateLoot()
        {
            AddLoot( LootPack.UltraRich, 3 );
            AddLoot(LootPack.FilthyRich);
        }

        public override void ResetSkills(bool dobaseskills)
        {
            // The base is passed false whatever dobaseskills holds. The seven skills below are
            // then re-rolled within the same ranges as the constructor, so a skill changed in one
            // list but not the other would differ between a new Irk and a reset one.
            base.ResetSkills( false );
            SetSkill( SkillName.MagicResist, 132.3, 165.8 );
            SetSkill( SkillName.Spellweaving, 108.9, 119.7 );
            SetSkill( SkillName.Magery, 90.0, 95.0 );
            SetSkill( SkillName.EvalInt, 108.4, 120.0 );
            SetSkill( SkillName.Meditation, 108.9, 119.1 );
            SetSkill( SkillName.Tactics, 120.1, 150.0 );
            SetSkill( SkillName.Wrestling, 120.1, 150.0 );
        }
        public override void OnDamage(int amount, Mobile attacker, bool willKill)
        {
            // Runs only while Hits equals HitsMax, so once Irk is below full health a distant
            // attacker no longer draws it across.
            if ( attacker != null && Hits == HitsMax && !attacker.InRange(this, 2) ) //Appear right beside those who attack him.
            {
                Combatant = attacker;
                // Combatant is set before the move, and the location is copied from the attacker,
                // so Irk arrives on the attacker's own tile already targeting them.
                this.Location = attacker.Location;
                this.FixedParticles(0x376A, 9, 32, 5039, EffectLayer.Waist);
                attacker.PlaySound(0x1FE);
            }
            base.OnDamage(amount, attacker, willKill);
        }
        public override void OnDamagedBySpell(Mobile from)
        {
            base.OnDamagedBySpell(from);
        }

        public override bool IsMLBoss { get { return true; } }
        public override int TreasureMapLevel { get { return 6; } }
        public override double MLChestChance { get { return 0.50; } }
        public override bool AutoDispel { get { return true; } }
        public override bool Unprovokable
        {
            get
            {
                return true;
            }
        }
        public override bool Uncalmable
        {
            get
            {
                return true;
            }
        }
        public override Poison PoisonImmune
        {
            get
            {
                return Poison.Lethal;
            }
        }
        public override bool IsMLCreature
        {
            get
            {
                return true;
            }
        }
        public override void OnDeath(Container c)
        {
            // Random(3) returns 0, 1 or 2, so the brain drops in about one kill in three; it is
            // added before base.OnDeath runs.
            if (Utility.Random(3) == 0)
            {
                c.DropItem(new IrkBrain());
            }
            base.OnDeath(c);
        }
        public Irk( Serial serial ) : base( serial ) 
		{ 
		} 

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 

			// Version 0 is written after the base data, and Deserialize reads it back at the same
			// position; any new field must follow it under a higher version.
			writer.Write( (int) 0 ); 
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 

			int version = reader.ReadInt(); 
		} 
	} 
}
