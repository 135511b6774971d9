/*
 * A boss that reacts to hits from a living attacker. It may spawn an ExpiringWispOfMagic beside
 * itself aimed at that attacker. Below a quarter of its hits, it may instead absorb nearby wisps
 * to heal. A player carrying a PumpkinKingHintScroll halves both chances. On death, GiveReward
 * gives each mobile with looting rights one random seasonal gift with the same branch odds as the
 * witch's reward.
 */
using System;
using Server;
using Server.Items;
using Server.Network;
using System.Collections;
using System.Collections.Generic;

namespace Server.Mobiles
{
	[CorpseName( "a pumpkin corpse" )]
	public class PumpkinKing : BaseCreature
	{
		public override WeaponAbility GetWeaponAbility()
		{
			// Picks either ability with equal chance each time it is asked.
			switch ( Utility.Random( 2 ) )
			{
				default:
				case 0: return WeaponAbility.ConcussionBlow;
				case 1: return WeaponAbility.CrushingBlow;
			}
		}
			
		#region Reward
		public static void GiveReward( Mobile boss )
		{
			ArrayList toGive = new ArrayList();

			List<DamageStore> list = BaseCreature.GetLootingRights( boss.DamageEntries, boss.HitsMax );

			for( int i = list.Count - 1; i >= 0; --i )
			{
				DamageStore ds = list[i];

				if( ds.m_HasRight )
					toGive.Add( ds.m_Mobile );
			}

			if( list.Count == 0 )
				return;

			for( int i = 0; i < toGive.Count; ++i )
			{
				Mobile m = (Mobile)toGive[i];

				// Default gift, kept without a message when all three inner toadstool rolls fail.
				Item gift = new BlackToadstool();

				// Same branch odds as the witch: toadstools 60%, orange dye 8%, pumpkin or token
				// 4.8%, trinket about 1.4%, and otherwise black toadstools.
				if( 0.6 >= Utility.RandomDouble() )
				{
					if( 0.75 >= Utility.RandomDouble() )
					{
						gift = new BlackToadstool();
						m.SendMessage( 200, "You receive a gift: Black Toadstools" );
					}
					else if( 0.15 >= Utility.RandomDouble() )
					{
						gift = new GreenToadstool();
						m.SendMessage( 200, "You receive a gift: Green Toadstools" );
					}
					else if( 0.1 >= Utility.RandomDouble() )
					{
						gift = new RedToadstool();
						m.SendMessage( 200, "You receive a gift: Red Toadstools" );
					}
					m.GiveItem( gift );
				}
				else if( 0.2 >= Utility.RandomDouble() )
				{
					gift = new PigmentBottle( 1359, "Halloween Orange", 5 );
					m.SendMessage( 200, "You receive a gift: Halloween Orange Dye" );
					m.GiveItem( gift );
				}
				else if( 0.15 >= Utility.RandomDouble() )
				{

					// Both of the first inner branches give a carved pumpkin, so this branch
					// yields a pumpkin 62.5% of the time and a token 37.5%.
					if( 0.5 >= Utility.RandomDouble() )
					{
						gift = new HalloweenCarvedPumpkin();
						m.SendMessage( 200, "You receive a gift: Carved Pumpkin" );
					}
					else if( 0.25 >= Utility.RandomDouble() )
					{
						gift = new HalloweenCarvedPumpkin();
						m.SendMessage( 200, "You receive a gift: Carved Pumpkin" );
					}
					else
					{
						gift = new PlatinumToken();
						m.SendMessage( 200, "You receive a gift: Platinum Token" );
					}
					m.GiveItem( gift );
				}
				else if( 0.05 >= Utility.RandomDouble() )
				{
					gift = new ConjurersTrinket();
					m.SendMessage( 200, "You receive a gift: Conjurer's Trinket" );
					m.GiveItem( gift );
				}
				else
				{
					gift = new BlackToadstool();
					m.SendMessage( 200, "You receive a gift: Black Toadstools" );
					m.GiveItem( gift );
				}
			}
		}
		#endregion

		public override void OnDeath( Container c )
		{
			base.OnDeath( c );

			GiveReward( this );
		}

		[Constructable]
		public PumpkinKing() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.6, 1.2 )
		{
			Name = "Evil Pumpkin King";
			// One of two body values, chosen at creation.
			Body = Utility.RandomList( 1246, 1247 );
			BaseSoundID = 0x3E9;

			Hue = 0;

			SetStr( 843, 1021 );
			SetDex( 66, 82 );
			SetInt( 57, 78 );

			SetHits( 5000, 5000 );
			SetStam( 66, 82 );
			SetMana( 57, 78 );

			SetDamage( 10, 25 );

			SetDamageType( ResistanceType.Physical, 50 );
			SetDamageType( ResistanceType.Poison, 50 );

			SetResistance( ResistanceType.Physical, 52, 56 );
			SetResistance( ResistanceType.Fire, 20, 24 );
			SetResistance( ResistanceType.Cold, 23, 26 );
			SetResistance( ResistanceType.Poison, 69, 76 );
			SetResistance( ResistanceType.Energy, 22, 26 );

			SetSkill( SkillName.MagicResist, 109.6, 111.6 );
			SetSkill( SkillName.Meditation, 109.6, 111.6 );
			SetSkill( SkillName.Tactics, 96.7, 112.7 );
			SetSkill( SkillName.Wrestling, 85.2, 102.2 );

			Fame = 10000;
			Karma = -10000;
		}
		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich, 7 );
			AddLoot( LootPack.SuperBoss, 7 );
		}
		public override int TreasureMapLevel{ get{ if( !Core.AOS ){ return 0; } return 6; } }
		public override bool Unprovokable { get{ return true; } }
		public override bool Uncalmable { get{ return true; } }
		public override bool CantbeSupreme { get{ return true; } }
		public override bool CantbeParagon { get{ return true; } }

		public override bool AlwaysMurderer
		{
			get
			{
				return true;
			}
		}
			
		public PumpkinKing( Serial serial ) : base( serial )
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

		public void SpawnMinion( Mobile m )
		{
			Map map = this.Map;

			if( map == null )
				return;

			ExpiringWispOfMagic heart = new ExpiringWispOfMagic();
			// The new wisp joins this creature's team and is later aimed at the given attacker.
			heart.Team = this.Team;

			bool validLocation = false;
			Point3D loc = this.Location;

			// Makes up to 20 tries at a random tile within one step, the boss's own tile included.
			// Each try tests the boss's Z first, then the ground's average Z. If every try fails,
			// the wisp appears on the boss's own location.
			for( int j = 0; !validLocation && j < 20; ++j )
			{
				int x = X + Utility.Random( 3 ) - 1;
				int y = Y + Utility.Random( 3 ) - 1;
				int z = map.GetAverageZ( x, y );

				// The assignment inside the condition both records success and ends the loop.
				if( validLocation = map.CanFit( x, y, this.Z, 16, false, false ) )
					loc = new Point3D( x, y, Z );
				else if( validLocation = map.CanFit( x, y, z, 16, false, false ) )
					loc = new Point3D( x, y, z );
			}

			heart.MoveToWorld( loc, map );
			heart.Combatant = m;
		}

		public void EatMinion()
		{
			ArrayList toEat = new ArrayList();
			// Wisps within 15 tiles are gathered into a list first, then deleted, so the range
			// enumeration is never changed while it runs.
			foreach ( Mobile m in this.GetMobilesInRange( 15 ) )
			{
				if( m is ExpiringWispOfMagic )
					toEat.Add( m );
			}

			if( toEat.Count > 0 )
			{
				Say( "*The evil pumpkin absorbs the wisps of magic, replenishing health*" );
				PlaySound( Utility.Random( 0x3B, 2 ) );
				foreach( Mobile m in toEat )
				{
					// Heals by five times each wisp's current hits, so a wisp at 100 hits adds
					// 500.
					Hits += ( m.Hits * 5 );
					m.FixedParticles( 0x3728, 10, 15, 0x26E3, EffectLayer.Waist );
					m.Delete();
				}
			}
		}

		public override void OnDamage( int amount, Mobile attacker, bool willKill )
		{
			if( attacker != null && attacker.Alive )
			{
				double modifier = 1.0;
				// Only a PlayerMobile carrying the hint scroll gets the halved chances.
				if( attacker is PlayerMobile && attacker.Backpack != null && attacker.Backpack.FindItemByType( typeof( PumpkinKingHintScroll ) ) != null )
					modifier = 0.5;

				// The spawn roll comes first. Eating needs that roll to fail, its own roll to
				// pass, and hits below HitsMax / 4 (1250 at 5000 max), so it happens on 0.8 × 0.2
				// = 16% of qualifying hits, or 0.9 × 0.1 = 9% with the scroll.
				if( 0.2 * modifier >= Utility.RandomDouble() ) // 20%
					SpawnMinion( attacker );
				else if( 0.2 * modifier >= Utility.RandomDouble() && this.Hits < this.HitsMax / 4 ) // 20%
					EatMinion();
			}

			base.OnDamage( amount, attacker, willKill );
		}
	}
}
