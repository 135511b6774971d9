/*
 * A boss whose main mechanic is a timed reflect state, kept in three fields and driven from
 * OnThink. On about 4% of think calls it tries to start reflecting for 5 to 29 seconds. When that
 * ends, it imposes a 45–120 second cooldown. While reflecting, OnDamage sends damage back to each
 * attacker, multiplied unless the attacker carries a hint item. On death, GiveReward hands one
 * random seasonal gift to each mobile with looting rights, and none of the reflect state is saved.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Spells;
using Server.Misc;
using Server.Network;
using Server.Targeting;
using System.Collections;
using System.Collections.Generic;
using Server.Engines.Quests;
using Server.Engines.Quests.Hag;

namespace Server.Mobiles
{
	[CorpseName( "a witch's corpse" )]
	public class DerangedWitch : BaseCreature
	{
		/// <summary>
		/// A separate random source used only for the reflect length. Next(5, 30) excludes 30, so
		/// reflect lasts 5 to 29 seconds.
		/// </summary>
		System.Random MembraneFuse = new System.Random();
		/// <summary>
		/// True while reflect is active. It is set and cleared only in OnThink and read in
		/// OnDamage.
		/// </summary>
		private bool m_Reflect;
		/// <summary>
		/// The moment the current reflect ends.
		/// </summary>
		private DateTime MembraneTimer;
		/// <summary>
		/// Earliest time a new reflect may start. Its default value lets the first reflect happen
		/// at once, including after a load, since these fields are not serialized.
		/// </summary>
		private DateTime DelayTimer;

		#region Reward
		/// <summary>
		/// Rolls one seasonal gift for every damager with looting rights.
		/// </summary>
		public static void GiveReward( Mobile boss )
		{
			ArrayList toGive = new ArrayList();

			// Looting rights come from the boss's damage entries weighed against its max hits.
			// Each entry flagged m_HasRight gets one roll below.
			List<DamageStore> list = BaseCreature.GetLootingRights( boss.DamageEntries, boss.HitsMax );

			// Walks backwards, so gifts go out in the reverse of the list's order.
			for( int i = list.Count - 1; i >= 0; --i )
			{
				DamageStore ds = list[i];

				if( ds.m_HasRight )
					toGive.Add( ds.m_Mobile );
			}

			// An empty rights list means there is nothing to hand out.
			if( list.Count == 0 )
				return;

			for( int i = 0; i < toGive.Count; ++i )
			{
				Mobile m = (Mobile)toGive[i];

				// Default gift. It is kept, with no message sent, when all three inner toadstool
				// rolls fail: 0.6 × 0.25 × 0.85 × 0.9 ≈ 11.5% of recipients.
				Item gift = new BlackToadstool();

				// Each later branch rolls only if the earlier ones failed. Odds are toadstools
				// 60%, dye 0.4 × 0.2 = 8%, statuette or token 0.32 × 0.15 = 4.8%, grimoire 0.272 ×
				// 0.05 ≈ 1.4%, and otherwise black toadstools about 25.8%.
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
					gift = new PigmentBottle( 1155, "Halloween Green", 5 );
					m.SendMessage( 200, "You receive a gift: Halloween Green Dye" );
					m.GiveItem( gift );
				}
				else if( 0.15 >= Utility.RandomDouble() )
				{

					// Cat 50%, ghoul 0.5 × 0.25 = 12.5%, and token the remaining 37.5%.
					if( 0.5 >= Utility.RandomDouble() )
					{
						gift = new BlackCatStatuette();
						m.SendMessage( 200, "You receive a gift: Black Cat Statuette" );
					}
					else if( 0.25 >= Utility.RandomDouble() )
					{
						gift = new HalloweenGhoulStatuette();
						m.SendMessage( 200, "You receive a gift: Halloween Ghoul Statuette" );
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
					gift = new ConjurersGrimoire();
					m.SendMessage( 200, "You receive a gift: Conjurer's Grimoire" );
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

			// Rewards are rolled after the base death handling has run.
			GiveReward( this );
		}

		[Constructable]
		public DerangedWitch() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Title = "the Deranged Witch";
			Name = "Ethel";

			Hue = 33770;

			Female = true;
			Body = 401;

			HairItemID = 8252;
			HairHue = 1167;

			SetStr( 81, 105 );
			SetDex( 98, 128 );
			SetInt( 400, 450 );

			SetMana( 1000, 1000 );

			SetHits( 5000, 5000 );
			SetDamage( 10, 15 );

			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 35, 40 );
			SetResistance( ResistanceType.Fire,    30, 40 );
			SetResistance( ResistanceType.Cold,    30, 40 );
			SetResistance( ResistanceType.Poison,  30, 40 );
			SetResistance( ResistanceType.Energy,  30, 40 );

			SetSkill( SkillName.EvalInt, 60.2, 100.0 );
			SetSkill( SkillName.Magery, 110.0, 120.0 );
			SetSkill( SkillName.Meditation, 50.5, 100.0 );
			SetSkill( SkillName.MagicResist, 77.5, 100.0 );
			SetSkill( SkillName.Tactics, 65.0, 87.5 );
			SetSkill( SkillName.Macing, 80.3, 105.0 );

			Fame = 15000;
			Karma = -15000;

			AddItem( new Robe( 1 ) );
			AddItem( new Sandals() );
			AddItem( new WizardsHat( 1 ) );
			AddItem( new GoldBracelet() );
			Item weapon = new GnarledStaff();
			weapon.Movable = false;
			AddItem( weapon );
		}
		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich, 7 );
			AddLoot( LootPack.SuperBoss, 7 );
		}
		public override bool CanRummageCorpses{ get{ return true; } }
		/// <summary>
		/// Treasure map level 6 applies only under AOS rules; otherwise it is 0.
		/// </summary>
		public override int TreasureMapLevel{ get{ if( !Core.AOS ){ return 0; } return 6; } }
		public override bool Uncalmable { get{ return true; } }
		public override bool CantbeSupreme { get{ return true; } }
		public override bool CantbeParagon { get{ return true; } }
		public override bool AlwaysMurderer{ get{ return true; } }

		#region Reflect
		
		public override void OnDamage( int amount, Mobile attacker, bool willKill )
		{
			// Reflect happens only while OnThink has the reflect state active and the hit has a
			// known attacker.
			if(( attacker != null )&&( m_Reflect == true ))
			{
				// A DerangedWitchHint in the attacker's backpack limits the reflected amount to
				// the damage actually dealt.
				Item hint = attacker.Backpack != null ? attacker.Backpack.FindItemByType( typeof( DerangedWitchHint ) ) : null;

				int damage;
				if( hint != null ) {
					damage = amount;
					attacker.SendMessage( "Your attack has been reflected. Your scroll reduces the power of the attack." );
				} else {
					// Without the hint, the reflected amount is 1 to 3 times the hit, so a
					// 20-point hit returns 20, 40 or 60.
					damage = amount * Utility.RandomMinMax( 1, 3 );
					attacker.SendMessage( "Your attack has been reflected back to you with immense force!" );
				}

				// The reflected damage is sent to the attacker with the witch as its source.
				AOS.Damage( attacker, this, damage, true, 0, 0, 0, 0, 0, 0, 100, false );
			}

			base.OnDamage( amount, attacker, willKill );
		}
		#endregion
		
		#region AI Override

		public override void OnThink()
		{
			// Once MembraneTimer passes, reflect ends and a 45–120 second cooldown is set. The
			// cooldown also stops the roll below from restarting reflect in the same call.
			if( Alive && this != null && m_Reflect == true && MembraneTimer < DateTime.Now )
			{
				PublicOverheadMessage( MessageType.Regular, 0x3B2, true, "*Reflect spell ends*" );
				DelayTimer = DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 45, 120 ) );
				m_Reflect = false;
			}
			else if( Alive && this != null && m_Reflect == true ) {
				FixedParticles( 0x373A, 1, 15, 0x26B9, 39, 7, EffectLayer.Head );
			}

			// Two independent 20% rolls, so about 4% of think calls can try to start reflect.
			if( Utility.RandomDouble() <= 0.2 && Utility.RandomDouble() <= 0.2 )
			{
				if( m_Reflect == false && DelayTimer < DateTime.Now ) {
					PublicOverheadMessage( MessageType.Regular, 0x3B2, true, "*Casts reflect*" );
					m_Reflect = true;
					MembraneTimer = DateTime.Now + TimeSpan.FromSeconds( MembraneFuse.Next( 5, 30 ) );
				}
			}

			base.OnThink();
		}
		#endregion
		
		public DerangedWitch( Serial serial ) : base( serial )
		{
		}

		/// <summary>
		/// Only a version number is written, so reflect state starts fresh after a load.
		/// </summary>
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
