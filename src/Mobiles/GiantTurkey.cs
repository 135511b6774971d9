/*
 * A boss turkey that, on death, gives each mobile holding looting rights a random gift directly,
 * on top of its normal loot packs. GiveReward reads the damage entries through GetLootingRights
 * and rolls one gift per eligible mobile. The damage hooks add repositioning: now and then the
 * turkey jumps to a distant attacker in sight, pulls an out-of-sight attacker to itself, or
 * switches from a pet or summon to that creature's master.
 */
using System.Collections;
using System.Collections.Generic;
using Server;
using Server.Mobiles;
using Server.Items;
using Server.Network;

namespace Server.Mobiles
{
	[CorpseName( "the remains of one foul bird" )]
	public class GiantTurkey : BaseCreature
	{
		public int HitTimes;

		public override Server.Items.WeaponAbility GetWeaponAbility()
		{
			return Server.Items.WeaponAbility.DoubleStrike;
		}

		public static void GiveReward( Mobile boss ) //Used to give random rewards
		{
			ArrayList toGive = new ArrayList();

			// The gifts go to those in toGive, the entries in rights with m_HasRight set.
			List<DamageStore> rights = GetLootingRights( boss.DamageEntries, boss.HitsMax );

			// Walks the list backwards, so toGive ends up in reverse order of rights; each mobile
			// with m_HasRight gets exactly one gift.
			for ( int i = rights.Count - 1; i >= 0; --i )
			{
				DamageStore ds = rights[ i ];

				if ( ds.m_HasRight )
				{
					toGive.Add( ds.m_Mobile );
				}
			}

			if ( rights.Count == 0 )
				return;

			for ( int i = 0; i < toGive.Count; ++i )
			{
				Mobile m = (Mobile)toGive[ i ];
				Item drop = new BlackToadstool(); //Prevents compile errors if bad luck
				// RandomDouble stays below 1, so this branch is taken about 90 percent of the
				// time; the remaining 10 percent gives a Horn of Plenty.
				if ( 0.9 >= Utility.RandomDouble() )
				{
					// Each later test is a fresh roll, reached only when the earlier ones failed.
					// Worked odds: bronze 0.9 × 0.7 = 63%, silver 0.9 × 0.3 × 0.1 = 2.7%, gold
					// 2.43%, platinum about 2.19%. The final else adds bronze at about 19.7%, so
					// bronze totals about 82.7%.
					if ( 0.7 >= Utility.RandomDouble() )
					{
						drop = new BronzeToken();
						m.SendMessage( 0xc8, "You receive a gift: Bronze Roulette Token");
					}
					else if ( 0.1 >= Utility.RandomDouble() )
					{
						drop = new SilverToken();
						m.SendMessage( 0xc8, "You receive a gift: Silver Roulette Token");
					}
					else if ( 0.1 >= Utility.RandomDouble() )
					{
						drop = new GoldToken();
						m.SendMessage( 0xc8, "You receive a gift: Gold Roulette Token");
					}
					else if ( 0.1 >= Utility.RandomDouble() )
					{
						drop = new PlatinumToken();
						m.SendMessage( 0xc8, "You receive a gift: Platinum Roulette Token");
					}
					else
					{
						drop = new BronzeToken();
						m.SendMessage( 0xc8, "You receive a gift: Bronze Roulette Token");
					}
                    m.GiveItem(drop);
				}
				else
				{
					drop = new HornOfPlenty();
					m.SendMessage( 0xc8, "You receive a gift: Horn Of Plenty");
					m.GiveItem(drop);
				}
			}
		}

        public override void OnDeath(Container c)
        {
            base.OnDeath(c);
            // Base death handling runs first; the gifts then go straight to each rights holder
            // rather than into the container c.
            GiveReward(this);
        }		

		[Constructable]
		public GiantTurkey()
			: base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.15, 0.18 )
		{
			this.Name = "a giant turkey";
			this.Body = 1026;
			this.BaseSoundID = 402;

			this.SetStr( 800, 830 );
			this.SetDex( 1000, 1200 );
			this.SetInt( 100, 120 );

			this.SetHits( 2500, 3500 );
			this.SetMana( 100, 130 );

			this.SetDamage( 11, 16 );

			this.SetDamageType( ResistanceType.Physical, 20 );
			this.SetDamageType( ResistanceType.Fire, 20 );
			this.SetDamageType( ResistanceType.Cold, 20 );
			this.SetDamageType( ResistanceType.Poison, 20 );
			this.SetDamageType( ResistanceType.Energy, 20 );

			this.SetResistance( ResistanceType.Physical, 70, 80 );
			this.SetResistance( ResistanceType.Fire, 70, 80 );
			this.SetResistance( ResistanceType.Cold, 60, 70 );
			this.SetResistance( ResistanceType.Poison, 25, 40 );
			this.SetResistance( ResistanceType.Energy, 25, 40 );

			this.SetSkill( SkillName.MagicResist, 80.0, 90.0 );
			this.SetSkill( SkillName.Tactics, 100.0, 110.0 );
			this.SetSkill( SkillName.Anatomy, 70.0, 80.0 );
			this.SetSkill( SkillName.Wrestling, 120.0, 160.0 );

			this.Fame = 50000;
			this.Karma = -50000;

			this.VirtualArmor = 18;
		}

		public override void GenerateLoot()
		{
			this.AddLoot( LootPack.Rich, 7 );
			this.AddLoot( LootPack.SuperBoss, 5 );
		}

		public override bool ReacquireOnMovement{ get{ return true; } }
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		public override bool CantbeSupreme { get { return true; } }
		public override bool CantbeParagon { get { return true; } }
		public override bool NoFlee{ get{ return true; } }
		public override bool IsMLBoss { get { return true; } }

		public GiantTurkey( Serial serial )
			: base( serial )
		{
		}

		public override void OnGotMeleeAttack( Mobile attacker )
		{
			// Only attackers that are in line of sight, farther than 5 tiles, alive and not
			// blessed qualify, and then only on a 5 percent roll. When it fires, the turkey moves
			// onto the attacker's tile and targets it.
			if ( InLOS( attacker ) && !attacker.InRange( this, 5 ) && attacker.Alive && !attacker.Blessed && 0.05 >= Utility.RandomDouble() )
			{
				Location = attacker.Location;
				PlaySound( 0x63E );
				Combatant = attacker;
				attacker.SendMessage("The giant turkey angrily flies to your location!");
			}
			base.OnGotMeleeAttack(attacker);
		}

		public override void OnDamage( int amount, Mobile attacker, bool willKill )
		{
			// One time in ten, damage from a creature redirects the turkey to that creature's
			// ControlMaster, or failing that its SummonMaster. With neither master set, the target
			// is unchanged.
			if ( attacker != null && attacker is BaseCreature && 0.1 >= Utility.RandomDouble() )
			{
				if ( ( (BaseCreature)attacker ).ControlMaster != null)
				{
					this.Combatant = ( (BaseCreature)attacker ).ControlMaster;
				}
				else if ( ( (BaseCreature)attacker ).SummonMaster != null )
				{
					this.Combatant = ( (BaseCreature)attacker ).SummonMaster;
				}
			}
			// The reverse of the melee jump: half the time, an attacker out of sight but within 12
			// tiles is moved onto the turkey's tile.
			if ( attacker != null && !InLOS( attacker ) && attacker.InRange( this, 12 ) && attacker.Alive && !attacker.Blessed && 0.5 >= Utility.RandomDouble() )
			{
				attacker.Location = Location;
				PlaySound( 0x63E );
				Combatant = attacker;
				attacker.SendMessage("The giant turkey summons you to its location!");
			}
			base.OnDamage(amount, attacker, willKill);
		}

		public override void OnDamagedBySpell( Mobile attacker )
		{
			// The same jump as for melee, but on only a 1 percent roll when the turkey is hurt by
			// a spell.
			if ( InLOS( attacker ) && !attacker.InRange( this, 5 ) && attacker.Alive && !attacker.Blessed && 0.01 >= Utility.RandomDouble() )
			{
				Location = attacker.Location;
				PlaySound( 0x63E );
				Combatant = attacker;
				attacker.SendMessage("The giant turkey angrily flies to your location!");
			}
			base.OnDamagedBySpell(attacker);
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
	}
}
