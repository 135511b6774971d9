/*
 * A reaper boss with three behaviors in OnThink. At 3000 hit points she summons one reinforced
 * BoneHound. At random she charges a death spell that, 10 to 14 seconds later, kills every
 * harmable living mobile within 20 tiles in line of sight. From time to time she scatters
 * DeathFields around herself. Players carrying a MalevolentHintScroll get a 50% chance to survive
 * each instant kill. The spell runs on m_Mist, MembraneTimer and DelayTimer, and FieldTimer gates
 * the fields. On death, GiveReward gives each looter with rights one random Halloween gift.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Server;
using Server.ContextMenus;
using Server.Misc;
using Server.Items;
using Server.Network;
using Server.Mobiles;
using Server.Spells;
using Server.Spells.Necromancy;

namespace Server.Mobiles
{
	[CorpseName( "a reaper's corpse" )]
	public class Malevolent : BaseCreature
	{
		/// <summary>
		/// True while the death spell is charging; cleared when it fires.
		/// </summary>
		private bool m_Mist;
		private System.Random MembraneFuse = new System.Random();
		/// <summary>
		/// Moment the charging spell fires, set 10 to 14 seconds after charging starts.
		/// </summary>
		private DateTime MembraneTimer;
		/// <summary>
		/// Earliest time for the next field burst. It starts at the DateTime default, so the first
		/// burst may come at once.
		/// </summary>
		private DateTime FieldTimer;
		/// <summary>
		/// Earliest time a new charge may start after the last spell fired. It also starts at the
		/// default, so nothing delays the first charge.
		/// </summary>
		private DateTime DelayTimer;
		/// <summary>
		/// Stays 0 until the hound has been summoned, then 1. It is saved so the summon does not
		/// repeat after a reload.
		/// </summary>
		private int spawntype;

		public static void GiveReward( Mobile boss )
		{
			#region Halloween
			ArrayList list = new ArrayList();

			// Only entries whose m_HasRight is set are collected below. The list is walked from
			// its end, so gifts go out in reverse order of the rights list.
			List<DamageStore> rights = GetLootingRights( boss.DamageEntries, boss.HitsMax );

			for ( int i = rights.Count - 1; i >= 0; --i )
			{
				DamageStore ds = (DamageStore)rights[i];
				if ( ds.m_HasRight )
					list.Add( ds.m_Mobile );
			}
			
			if ( rights.Count == 0 )
				return;

			// Each eligible mobile gets exactly one gift. Overall odds are 60% toadstools, 8%
			// black dye (0.4 × 0.2), 4.8% decoration or token, about 1.4% sash, and about 25.8%
			// black toadstools.
			for ( int i = 0; i < list.Count; ++i )
			{
				Mobile m = (Mobile)list[i];
				// This default stays the gift when none of the three draws below succeeds, and it
				// is then given without a message.
				Item gift = new BlackToadstool();
				
				if ( 0.6 >= Utility.RandomDouble() )
				{
					// Within this branch, 75% get black toadstools, then 15% of the rest get green
					// (3.75% of the branch), then 10% of what remains get red (about 2.1%).
					if ( 0.75 >= Utility.RandomDouble() )
					{
						gift = new BlackToadstool();
						m.SendMessage(200, "You receive a gift: Black Toadstools");
					}
					else if ( 0.15 >= Utility.RandomDouble() )
					{
						gift = new GreenToadstool();
						m.SendMessage(200, "You receive a gift: Green Toadstools");
					}
					else if ( 0.1 >= Utility.RandomDouble() )
					{
						gift = new RedToadstool();
						m.SendMessage(200, "You receive a gift: Red Toadstools");
					}
					m.GiveItem(gift);
				}
				else if ( 0.2 >= Utility.RandomDouble() )
				{
					gift = new PigmentBottle( 1175, "Halloween Black", 5);
					m.SendMessage(200, "You receive a gift: Halloween Black Dye");
					m.GiveItem(gift);
				}
				else if ( 0.15 >= Utility.RandomDouble() )
				{
					// Half get the pike, 12.5% the Grim Warning (0.5 × 0.25), and the other 37.5%
					// a Platinum Token.
					if ( 0.5 >= Utility.RandomDouble() )
					{
						gift = new SkullsOnAPike();
						m.SendMessage(200, "You receive a gift: Skulls on a Pike");
					}
					else if ( 0.25 >= Utility.RandomDouble() )
					{
						gift = new GrimWarning();
						m.SendMessage(200, "You receive a gift: Grim Warning");
					}
					else
					{
						gift = new PlatinumToken();
						m.SendMessage(200, "You receive a gift: Platinum Token");
					}
					m.GiveItem(gift);
				}
				else if ( 0.05 >= Utility.RandomDouble() )
				{
					gift = new ConjurersSash();
					m.SendMessage(200, "You receive a gift: Conjurer's Sash");
					m.GiveItem(gift);
				}
				else
				{
					gift = new BlackToadstool();
					m.SendMessage(200, "You receive a gift: Black Toadstools");
					m.GiveItem(gift);
				}
			}
			#endregion
		}

		public override void OnDeath( Container c )
		{
			base.OnDeath( c );
			
			GiveReward( this );
		}
			
		[Constructable]
		public Malevolent() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "Malevolent";
			Title = "The Reaper";
			Hue = 0;
			Female = true;
			Body = 401;
			HairItemID = 8253;
			HairHue = 1150;

			//Stats
			SetStr( 586, 785 );
			SetDex( 177, 255 );
			SetInt( 351, 450 );

			SetMana( 1000, 1500 );
			SetHits( 5000, 5000 );

			SetDamage( 19, 23 );

			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 80, 90 );
			SetResistance( ResistanceType.Fire, 20, 30 );
			SetResistance( ResistanceType.Cold, 80, 90 );
			SetResistance( ResistanceType.Poison, 90, 100 );
			SetResistance( ResistanceType.Energy, 20, 30 );

			SetSkill( SkillName.Anatomy, 50.1, 75.0 );
			SetSkill( SkillName.SpiritSpeak, 99.1, 100.0 );
			SetSkill( SkillName.Necromancy, 99.1, 100.0 );
			SetSkill( SkillName.Meditation, 90.1, 100.0 );
			SetSkill( SkillName.MagicResist, 90.1, 100.0 );
			SetSkill( SkillName.Tactics, 90.1, 100.0 );
			SetSkill( SkillName.Swords, 97.6, 100.0 );

			Fame = 20000;
			Karma = -20000;

			//Gear
			Item shroud = new HoodedShroudOfShadows();
			shroud.Movable = false;
			shroud.Hue = 1175;
			AddItem( shroud );

			Item scythe = new Scythe();
			scythe.Movable = false;
			scythe.Hue = 1193;
			AddItem( scythe );
		}
		
		public override int TreasureMapLevel{ get{ if ( Core.AOS ) return 6; else return 0; } }

		public override bool CantbeSupreme { get { return true; } }
		public override bool CantbeParagon { get { return true; } }
		public override bool AlwaysMurderer { get { return true; } }
		public override bool Uncalmable{ get{ return true; } }
		public override bool NoFlee{ get{ return true; } }
		
		public override void GenerateLoot()
		{
			this.AddLoot( LootPack.Rich, 7 );
			this.AddLoot( LootPack.SuperBoss, 7 );
		}

		public override void OnThink()
		{
			#region Halloween
			// Fires once: the first think at or below 3000 hit points raises spawntype to 1, which
			// this test then rejects.
			if ( Hits <= 3000 && spawntype == 0 )
			{
				spawntype++;
				Say("Come forth, my pet!");

				// The loop runs a single time, so exactly one hound appears.
				for ( int i = 0; i < 1; ++i )
				{
					// The hound's HitsMaxSeed is doubled and Hits is set to that value, so it
					// enters at its full doubled health. DeathFields leaves BoneHound untouched.
					Mobile spawn = new BoneHound();
					
					((BoneHound)spawn).HitsMaxSeed = ((BoneHound)spawn).HitsMaxSeed * 2;
					((BoneHound)spawn).Hits = ((BoneHound)spawn).HitsMaxSeed;
					
					SetTempSummon(this, spawn);
					
					spawn.MoveToWorld( this.Location, this.Map);
				}
			}
			
			// Fires on the first think after MembraneTimer passes while charging. Targets are
			// gathered in one pass and killed in a second.
			if ( Alive && (this != null) && m_Mist && (MembraneTimer < DateTime.Now) )
			{
				this.PublicOverheadMessage( MessageType.Regular, 0x3B2, true, "*Death has been cast!*" );

				List<Mobile> targets = new List<Mobile>();
				
				foreach ( Mobile m in this.GetMobilesInRange( 20 ) )
				{
					if( m != null && m.Alive && this.InLOS( m ) && m != this && CanBeHarmful( m ) && ShouldHarm( m ) )
					{
						targets.Add( m );
					}
				}
				
				for ( int i = 0; i < targets.Count; ++i )
				{
					Mobile m = targets[i] as Mobile;
					
					// Only players roll the scroll check; any other target, pets included, dies
					// outright.
					if( m.Player && m.Alive && m != null )
					{
						Item item = m.Backpack.FindItemByType( typeof(MalevolentHintScroll) );
						
						if( item != null && 0.5 >= Utility.RandomDouble() )
						{
							m.SendMessage("Your scroll has protected you from instant death!");
						}
						else
						{
							m.SendMessage("Your life escapes you as you are hit by the death spell");
							m.Kill();
						}
					}
					else
					{
						m.SendMessage("Your life escapes you as you are hit by the death spell");
						m.Kill();
					}
				}
				// Starts a wait of 45 to 80 seconds before another charge may begin.
				DelayTimer = DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 45, 80 ) );
				m_Mist = false;
			}
			else if ( Alive && (this != null) && m_Mist )
			{
				// While charging, each think only shows this particle effect.
				this.FixedParticles( 14138, 1, 15, 9913, 1193, 0x7, EffectLayer.Head );
			}

			// Two 20% rolls give a 4% chance per think to begin charging, and only when she is not
			// already charging and DelayTimer has passed.
			if ( 0.2 >= Utility.RandomDouble() && 0.2 >= Utility.RandomDouble() && !m_Mist && (DelayTimer < DateTime.Now) == true)
			{
				this.PublicOverheadMessage( MessageType.Regular, 0x3B2, true, "*Prepares to cast a powerful spell*" );
				m_Mist = true;
				// System.Random.Next excludes its upper bound, so the fuse is 10 to 14 whole
				// seconds.
				MembraneTimer = DateTime.Now + TimeSpan.FromSeconds( MembraneFuse.Next( 10, 15 ) );
			}
			
			// Same 4% chance per think, gated only by FieldTimer, so fields can burst while the
			// spell is charging.
			if ( 0.2 >= Utility.RandomDouble() && 0.2 >= Utility.RandomDouble() && FieldTimer < DateTime.Now)
			{
				this.PublicOverheadMessage( MessageType.Regular, 0x3B2, true, "*Fields of death surround you!*" );
				DeathFields();
				// The next burst comes no sooner than 75 to 120 seconds.
				FieldTimer = DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 75, 120 ) );
            }
			#endregion

			base.OnThink();
		}
		#region Halloween
        private void DeathFields()
        {
			Map map = this.Map;

			// Either sound plays with equal chance.
			if ( Utility.Random( 2 ) == 1 )
				this.PlaySound( 0x345 );
			else
				this.PlaySound( 0x1DD );
            // Places up to 90 fields in a 45 by 45 tile square centered on her (offsets −22 to
            // 22), all at her own Z. Tries on tiles where a mobile cannot spawn place nothing, and
            // two tries can land on the same tile and stack fields.
            for (int i = 0; i < 90; ++i)
            {
                int x = this.X + Utility.RandomMinMax( -22, 22 );
                int y = this.Y + Utility.RandomMinMax( -22, 22 );
                int z = this.Z;

				Point3D p = new Point3D( x, y, z );

				if ( !this.InLOS( p ) )
				{
					// A spot out of line of sight gets no field but still counts as one of the 90
					// tries, so a cave with few spots in sight cannot keep the loop drawing.
					continue;
				}
				else if ( map.CanSpawnMobile( p ) )
				{
					Point3D loc = new Point3D( x, y, z );

					// Each field is owned by the boss and lasts 60 seconds, far longer than the
					// five-second default.
					Item field = new DeathFields( this, TimeSpan.FromSeconds( 60.0 ) );
					field.MoveToWorld( loc, map );
				}
			}
        }
        #endregion

		public Malevolent( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );

			// Written after the version number; Deserialize reads both back in the same order.
			writer.Write( (int) spawntype );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			
			// Only spawntype is restored. The spell state and both timers start over at their
			// defaults after a load.
			spawntype = reader.ReadInt();
		}
	}
}
