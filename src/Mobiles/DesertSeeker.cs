/*
 * Defines a stealthy melee creature that spawns hidden and keeps vanishing in combat. After a
 * melee hit it may hide again, and when an attacker damages it, it may hide and jump up to 8 tiles
 * on each axis. It is heavily resistant, immune to bleeding and lethal poison, and cannot be
 * provoked or calmed.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a desert seeker corpse")]
	public class DesertSeeker : BaseCreature
	{
		/// <summary>
		/// Utility.Random(1) draws 0, so this yields Dismount.
		/// </summary>
		public override WeaponAbility GetWeaponAbility()
		{
			switch ( Utility.Random( 1 ) )
			{
				case 0: return WeaponAbility.Dismount;
				case 1: return WeaponAbility.ParalyzingBlow;
			}

			return WeaponAbility.Dismount;
		}
		
		[Constructable]
		public DesertSeeker() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.20, 0.40 )
		{
			Name = "a desert hunter";
            Body = 51;
            Body = 8;
            BaseSoundID = 684;
            Hue = 2413;
			
			SetStr( 500 );
			SetDex( 300,600 );
			SetInt( 100, 100);
			
			SetHits( 500,500 );
			
			SetDamage( 35, 35 );
                    // Starts hidden with 2000 stealth steps.
                    if (1.0 > Utility.RandomDouble())
                    {
                        Hidden = true;
                        AllowedStealthSteps = 2000;
                    }
            SetDamageType( ResistanceType.Physical, 75 );
            SetDamageType(ResistanceType.Energy, 25);

                    // Speed delays of 1.00 replace the 0.20/0.40 passed to the base constructor.
                    this.ActiveSpeed = 1.00;
                    this.CurrentSpeed = 1.00;
                    this.PassiveSpeed = 1.00;


			SetResistance( ResistanceType.Physical, 100, 100 );
			SetResistance( ResistanceType.Fire, 100 );
			SetResistance( ResistanceType.Cold, 20 );
			SetResistance( ResistanceType.Poison, 100 );
			SetResistance( ResistanceType.Energy, 90 );

			SetSkill( SkillName.MagicResist, 95.1, 100.0 );
			SetSkill( SkillName.Tactics, 90.0 );
            SetSkill(SkillName.Wrestling, 120.0);
            SetSkill(SkillName.Stealth, 120.0);

			Fame = 25000;
			Karma = -25000;
			
			VirtualArmor = 40;

		}
		
		public override void GenerateLoot()
		{
			AddLoot( LootPack.UltraRich, 8 );
			AddLoot( LootPack.Gems, 2 );
		}

        public override void OnGaveMeleeAttack(Mobile defender)
        {
            // A 40% chance per melee hit, only while visible, to hide with 200 stealth steps and
            // stamina set to 600.
            if (0.4 > Utility.RandomDouble() && !this.Hidden)
            {

                    this.Hidden = true;
                    this.AllowedStealthSteps = 200;
                    this.Stam = 600;

            }

            base.OnGaveMeleeAttack(defender); 
        }
		public override void OnDamage(int amount, Mobile attacker, bool willKill)
		{
			// Without an attacker there is no map to test against, so nothing happens.
			if (attacker == null)
				return;


            // A 50% chance, only while visible. It stays hidden even when the jump below is
            // refused.
            if (0.5 > Utility.RandomDouble() && !Hidden)
			{
					Hidden = true;
					Map map = attacker.Map;

					// Offsets run from -8 to 8 on X and Y, with Z unchanged: from (100, 200),
					// rolls of +3 and -5 give (103, 195).
					int x = this.X + Utility.RandomMinMax( -8, 8);
					int y = this.Y + Utility.RandomMinMax( -8, 8);
					int z = this.Z;

					 // The spot is tested on the attacker's map, but the move uses this creature's
					 // own map.
					 if ( map != null && map.CanSpawnMobile( new Point3D( x, y, z ) ) )
					 {
						this.MoveToWorld(new Point3D( x, y, z ), this.Map);
						this.AllowedStealthSteps = 200;
					 }
			}
		}
        public override bool BleedImmune { get { return true; } }
        public override Poison PoisonImmune { get { return Poison.Lethal; } }
        public override bool IgnoreYoungProtection { get { return true; } }
        public override bool Unprovokable { get { return true; } }
        public override bool Uncalmable { get { return true; } }

		public DesertSeeker( Serial serial ) : base( serial )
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
                    // A saved sound id of -1 is replaced with 219 on load.
                    if (this.BaseSoundID == -1)
                        this.BaseSoundID = 219;
		}
	}
}
