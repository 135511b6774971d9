/*
 * Defines a fast stealth melee creature. It starts hidden with a large stealth-step allowance and
 * may re-hide after landing a melee hit. When damaged, it may hide and jump a short distance. All
 * three speed values are set directly to 0.11, and a loaded creature whose BaseSoundID is -1 is
 * given a default sound.
 */
using System;
using Server;
using Server.Items;
using Server.Misc;

namespace Server.Mobiles
{
	[CorpseName( "a gooey corpse" )]
	public class UnknownCreature : BaseCreature
	{
		public override Server.Items.WeaponAbility GetWeaponAbility()
		{
			switch ( Utility.Random( 6 ) )
			{
				default:
				case 0: return Server.Items.WeaponAbility.Dismount;
				case 1: return Server.Items.WeaponAbility.ArmorIgnore;
				case 2: return Server.Items.WeaponAbility.NerveStrike;
				case 3: return Server.Items.WeaponAbility.NerveStrike;
				case 4: return Server.Items.WeaponAbility.Dismount;
				case 5: return Server.Items.WeaponAbility.ArmorIgnore;
			}
		}

		[Constructable]
		public UnknownCreature() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
		
			Body = 51;
			Name = "Unknown Creature";
			Hue = 1;

			SetStr( 300 );
			SetDex( 300, 600 );
			SetInt( 100, 100 );

			SetHits( 300, 350 );

			SetDamage( 15, 15 );
			// The test compares against 1.0, so any roll below that hides the new creature with
			// 2000 stealth steps.
			if ( Utility.RandomDouble() < 1.0 )
			{
			Hidden=true;
			AllowedStealthSteps=2000;
			}
			ActiveSpeed = 0.11;
			CurrentSpeed = 0.11;
			PassiveSpeed = 0.11;

			SetDamageType( ResistanceType.Physical, 75 );
			SetDamageType( ResistanceType.Energy, 25 );

			SetResistance( ResistanceType.Physical, 100,100 );
			SetResistance( ResistanceType.Fire, 0,  0 );
			SetResistance( ResistanceType.Cold, 90 );
			SetResistance( ResistanceType.Poison, 100 );
			SetResistance( ResistanceType.Energy, 20 );

			SetSkill( SkillName.MagicResist, 95.1, 100.0 );

			SetSkill( SkillName.Tactics, 90.0 );
			SetSkill( SkillName.Wrestling, 120.0 );
			SetSkill( SkillName.Stealth, 120.0 );

			Fame = 2000;
			Karma = -2000;

			VirtualArmor = 40;
			
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich, 8 );
			AddLoot( LootPack.Gems, 2 );
		}


		public override void OnGaveMeleeAttack( Mobile defender )
		{
			// Only while visible, a 40% roll re-hides it with 200 stealth steps and sets stamina
			// to 600; the base attack handling runs either way.
			if ( (Utility.RandomDouble() < 0.4) && !Hidden )
			{
				Hidden= true;
				AllowedStealthSteps=200;
				Stam=600;
			}					
			base.OnGaveMeleeAttack( defender );
		}
		public override void OnDamage( int amount, Mobile attacker, bool willKill )
		{
			// While visible, a 20% roll hides it and picks a spot offset by -2 to +5 on each axis
			// at the same Z. For example, from X = 100 the new X is 98 to 105. If no mobile can be
			// placed there, it stays hidden in place without new stealth steps.
			if((attacker != null) && (Utility.RandomDouble() < 0.2) && !Hidden)
			{
				Hidden = true;
				Map map = attacker.Map;
				int x = this.X + Utility.RandomMinMax( -2, 5 );
				int y = this.Y + Utility.RandomMinMax( -2, 5 );
				int z = this.Z;
				if (map.CanSpawnMobile(new Point3D(x,y,z)))
				{
					MoveToWorld(new Point3D(x,y,z),this.Map);
					AllowedStealthSteps=200;
				}
			}
			
		}
		
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		public override bool BleedImmune{ get{ return true; } }
		public override bool IgnoreYoungProtection { get { return true; } }
        public override bool Unprovokable { get { return true; } }
        public override bool Uncalmable { get { return true; } }
		public UnknownCreature( Serial serial ) : base( serial )
		{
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

			// The constructor here sets no BaseSoundID, so a loaded creature whose value is -1
			// gets 0xDB.
			if ( BaseSoundID == -1 )
				BaseSoundID = 0xDB;
		}
	}
}
