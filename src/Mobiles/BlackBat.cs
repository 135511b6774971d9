/*
 * Defines a hostile bat creature. Its constructor rolls stats, resistances and skills within fixed
 * ranges, and its overrides choose a bleed weapon ability, meager loot and an idle sound.
 */
using Server.Items;
using Server.Targeting;
using Server.Spells;
using Server.Misc;
using Server.ContextMenus;

namespace Server.Mobiles
{
    [CorpseName( "a black bat corpse" )]
    public class BlackBat : BaseCreature
    {
        public override WeaponAbility GetWeaponAbility()
        {
                return WeaponAbility.BleedAttack;
        }

        /// <summary>
        /// Super AI that targets the closest foe, with a perception range of 10, a fight range of
        /// 1, and 0.2 and 0.4 as its active and passive speeds.
        /// </summary>
        [Constructable]
        public BlackBat() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
        {
            Name = "a black bat";
            Body = 0x13D;
            BaseSoundID = 624;
			Hue = 1175;

            SetStr( 91, 110 );
            SetDex( 115, 145 );
            SetInt( 20, 40 );

            SetHits( 77, 88 );

            SetDamage( 9, 14 );

            // Physical takes 100 percent of melee damage, so the other damage types get none.
            SetDamageType( ResistanceType.Physical, 100 );

            SetResistance( ResistanceType.Physical, 35, 45 );
            SetResistance( ResistanceType.Fire, 15, 25 );
            SetResistance( ResistanceType.Cold, 15, 25 );
            SetResistance( ResistanceType.Poison, 60, 70 );
            SetResistance( ResistanceType.Energy, 40, 50 );

            SetSkill( SkillName.MagicResist, 70.1, 95.0 );
            SetSkill( SkillName.Tactics, 55.1, 80.0 );
            SetSkill( SkillName.Wrestling, 55.1, 80.0 );

            Fame = 2500;
            Karma = -2500;

            VirtualArmor = 14;
           
        }
        public override bool ReacquireOnMovement{ get{ return true;} }

        public override void GenerateLoot()
        {
            AddLoot( LootPack.Meager );
        }

        public override int GetIdleSound()
        {
            return 0x29B;
        }


        public BlackBat( Serial serial ) : base( serial )
        {
        }

        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );
            // A version 0 marker follows the base data. Deserialize reads the same int back, so
            // any new field must be written after it and read in the same order.
            writer.Write( (int) 0 );
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );
            // The version is read but not used, since version 0 carries no extra fields.
            int version = reader.ReadInt();
        }
    }
}
