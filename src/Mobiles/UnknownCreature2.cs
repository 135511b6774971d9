/*
 * Defines a stealth melee creature much like the unknown creature, but with its own body, sound,
 * cold-heavy damage, light magery and lower hide chances. It starts hidden and may re-hide after
 * hitting or when hurt. On death it has a small chance to drop one of seven Halloween decorations
 * into its corpse.
 */
using System;
using Server;
using Server.Items;
using Server.Misc;

namespace Server.Mobiles
{
	[CorpseName( "a strange creature's corpse" )]
	public class UnknownCreature2 : BaseCreature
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
		public UnknownCreature2() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "Strange Creature";
			Body = 777;
			BaseSoundID =1105 ;
			Hue = 1;

			SetStr( 300 );
			SetDex( 300, 600 );
			SetInt( 100, 100 );

			SetHits( 250, 300 );

			SetDamage( 5, 10 );
			// Any roll below 1.0 passes, so a new creature starts hidden with 2000 stealth steps.
			if ( Utility.RandomDouble() < 1.0 )
			{
			Hidden=true;
			AllowedStealthSteps=2000;
			}
			ActiveSpeed = 0.11;
			CurrentSpeed = 0.11;
			PassiveSpeed = 0.11;

			SetDamageType( ResistanceType.Cold, 75 );
			SetDamageType( ResistanceType.Physical, 25 );

			SetResistance( ResistanceType.Physical, 100,100 );
			SetResistance( ResistanceType.Fire, 0,  0 );
			SetResistance( ResistanceType.Cold, 100 );
			SetResistance( ResistanceType.Poison, 100 );
			SetResistance( ResistanceType.Energy, 0 );

			SetSkill( SkillName.MagicResist, 95.1, 100.0 );
			SetSkill( SkillName.Magery, 40.0, 55.0 );
			SetSkill( SkillName.EvalInt, 40.0, 55.0 );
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
			// While visible, a 20% roll after a landed hit re-hides it with 200 stealth steps and
			// 600 stamina; the base handling runs either way.
			if ( (Utility.RandomDouble() < 0.2) && !Hidden )
			{
				Hidden= true;
				AllowedStealthSteps=200;
				Stam=600;
			}					
			base.OnGaveMeleeAttack( defender );
		}
		public override void OnDamage( int amount, Mobile attacker, bool willKill )
		{
			// While visible, a 10% roll hides it and tries a spot offset by -2 to +5 on X and Y at
			// the same Z. If no mobile can be placed there, it stays hidden where it is.
			if((attacker != null) && (Utility.RandomDouble() < 0.1) && !Hidden)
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
		 
		
		public override void OnDeath( Container c )
		{
			// There is one chance in 25 of a decoration, which is dropped into the corpse
			// container before the base death handling runs.
			if ( Utility.Random( 25 ) == 0 )
			{
			// Random(7) gives 0 to 6, and adding 1 shifts that to 1 to 7, so each case matches one
			// decoration. For example, a roll of 4 becomes case 5, the guillotine.
			switch ( Utility.Random( 7 ) + 1 )
				{
					case 1:
					{
						c.DropItem(new HalloweenPumpkin());
						break;
					}
					case 2:
					{
						c.DropItem(new HalloweenDarkPlant());
						break;
					}
					case 3:
					{
						c.DropItem(new HalloweenDaemonStatue());
						break;
					}
					case 4:
					{
						c.DropItem(new HalloweenSteedStatue());
						break;
					}
					case 5:
					{
						c.DropItem(new HalloweenGuillotine());
						break;
					}
					case 6:
					{
						c.DropItem(new HalloweenBlood());
						break;
					}
					case 7:
					{
						c.DropItem(new HalloweenDeadTree());
						break;
					}
				}
			}					
			base.OnDeath( c );
		}
		public UnknownCreature2( Serial serial ) : base( serial )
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

			// The constructor sets BaseSoundID to 1105, so this 0xDB default applies only to a
			// loaded creature whose value is -1.
			if ( BaseSoundID == -1 )
				BaseSoundID = 0xDB;
		}
	}
}
