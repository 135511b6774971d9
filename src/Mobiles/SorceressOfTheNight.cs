/*
 * A sorceress boss whose OnThink summons LadyOfTheMist helpers in two waves as her hit points
 * fall. At random she also raises a mist that, on every think while it lasts, damages and drains
 * stamina and mana from harmable mobiles within nine tiles. Players carrying a
 * SorceressOfTheNightHintScroll take less from the mist. Her melee hooks drain stamina and mana
 * both from those she hits and from those who hit her. On death, GiveReward gives each looter with
 * rights one random Halloween gift, and spawntype is the only state she saves.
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
	[CorpseName( "a sorceress' corpse" )]
	public class SorceressOfTheNight : BaseCreature
	{
		/// <summary>
		/// True while the mist is active; each think applies mist damage while it is set.
		/// </summary>
		private bool m_Mist;
		private System.Random MembraneFuse = new System.Random();
		/// <summary>
		/// Moment the active mist ends, 10 to 44 seconds after it forms.
		/// </summary>
		private DateTime MembraneTimer;
		/// <summary>
		/// Earliest time a new mist may form; the default value lets the first mist come at once.
		/// </summary>
		private DateTime DelayTimer;
		/// <summary>
		/// Counts summoned waves: 0 for none, 1 after the first, 2 after both.
		/// </summary>
		private int spawntype;

		public static void GiveReward( Mobile boss )
		{
			#region Halloween
			ArrayList list = new ArrayList();

			// Only the entries whose m_HasRight is set get a gift below.
			List<DamageStore> rights = GetLootingRights( boss.DamageEntries, boss.HitsMax );

			for ( int i = rights.Count - 1; i >= 0; --i )
			{
				DamageStore ds = (DamageStore)rights[i];
				if ( ds.m_HasRight )
					list.Add( ds.m_Mobile );
			}
			
			if ( rights.Count == 0 )
				return;

			// Same odds as the reaper's reward, with purple dye, a tapestry or scarecrow and the
			// sandals swapped in. Overall that is 60% toadstools, 8% dye, 4.8% decoration or
			// token, about 1.4% sandals and about 25.8% black toadstools.
			for ( int i = 0; i < list.Count; ++i )
			{
				Mobile m = (Mobile)list[i];
				// This default is given silently when the toadstool branch below draws none of its
				// three kinds, about 19% of that branch (0.25 × 0.85 × 0.9).
				Item gift = new BlackToadstool();
				
				if ( 0.6 >= Utility.RandomDouble() )
				{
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
					gift = new PigmentBottle( 1163, "Halloween Purple", 5);
					m.SendMessage(200, "You receive a gift: Halloween Purple Dye");
					m.GiveItem(gift);
				}
				else if ( 0.15 >= Utility.RandomDouble() )
				{
					// Within this branch the tapestry gets 50%, the scarecrow 12.5% and the token
					// 37.5%.
					if ( 0.5 >= Utility.RandomDouble() )
					{
						gift = new RuinedTapestry();
						m.SendMessage(200, "You receive a gift: Ruined Tapestry");
					}
					else if ( 0.25 >= Utility.RandomDouble() )
					{
						gift = new PumpkinScareCrow();
						m.SendMessage(200, "You receive a gift: Pumpkin Scarecrow");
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
					gift = new ConjurersSandals();
					m.SendMessage(200, "You receive a gift: Conjurer's Sandals");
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
		public SorceressOfTheNight() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "Sorceress Of The Night";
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

			SetDamage( 13, 19 );

			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 80, 90 );
			SetResistance( ResistanceType.Fire, 20, 30 );
			SetResistance( ResistanceType.Cold, 90, 100 );
			SetResistance( ResistanceType.Poison, 30, 40 );
			SetResistance( ResistanceType.Energy, 80, 90 );

			SetSkill( SkillName.Anatomy, 50.1, 75.0 );
			SetSkill( SkillName.EvalInt, 99.1, 100.0 );
			SetSkill( SkillName.Magery, 99.1, 100.0 );
			SetSkill( SkillName.Meditation, 90.1, 100.0 );
			SetSkill( SkillName.MagicResist, 90.1, 100.0 );
			SetSkill( SkillName.Tactics, 90.1, 100.0 );
			SetSkill( SkillName.Swords, 97.6, 100.0 );

			Fame = 20000;
			Karma = -20000;

			//Gear
			Item newItem = new EyeGlasses();
			newItem.Movable = false;
			newItem.Hue = 1150;
			AddItem( newItem );

			Item necklace = new Necklace();
			necklace.Movable = false;
			necklace.Hue = 1150;
			AddItem( necklace );

			Item chest = new FemaleStuddedChest();
			chest.Movable = false;
			chest.Hue = 1175;
			AddItem( chest );

			Item gbracelet = new GoldBracelet();
			gbracelet.Movable = false;
			gbracelet.Hue = 1163;
			AddItem( gbracelet );

			Item cloak = new Cloak();
			cloak.Movable = false;
			cloak.Hue = 1163;
			AddItem( cloak );

			Item feet = new Sandals();
			feet.Movable = false;
			feet.Hue = 1175;
			AddItem( feet );
			
			Item rblade = new RuneBlade();
			rblade.Movable = false;
			rblade.Hue = 1150;
			AddItem( rblade );
			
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
			// Waves trigger at 3000 and 1500 hit points. Because this is an else-if chain, a drop
			// from above 3000 straight to 1400 summons the four-strong first wave on this think
			// and the six-strong second wave on the next.
			if ( Hits <= 3000 && spawntype == 0 )
			{
				spawntype++;
				Say("*Strange figures form out of the mist*");

				for ( int i = 0; i < 4; ++i )
				{
					Mobile spawn = new LadyOfTheMist();
					SetTempSummon(this, spawn);
					// All helpers appear on her own tile.
					spawn.MoveToWorld( this.Location, this.Map);
				}	
			}
			else if ( Hits <= 1500 && spawntype == 1 )
			{
				spawntype++;
				Say("*Strange figures form out of the mist*");

				for ( int i = 0; i < 6; ++i )
				{
					Mobile spawn = new LadyOfTheMist();
					SetTempSummon(this, spawn);
					spawn.MoveToWorld( this.Location, this.Map);
				}
			}
			
            // Expiry is checked first, so no damage is dealt on the think the mist ends. A wait of
            // 45 to 120 seconds then follows.
            if ( Alive && (this != null) && m_Mist && (MembraneTimer < DateTime.Now) )
            {
				this.PublicOverheadMessage( MessageType.Regular, 0x3B2, true, "*The mist subsides*" );
				DelayTimer = DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 45, 120 ) );
				m_Mist = false;
            }
			else if ( Alive && (this != null) && m_Mist )
			{
				this.FixedParticles( 14138, 1, 15, 9913, 1153, 0x7, EffectLayer.Head );
			}
            // Damage repeats on every think while the mist lasts, not once per mist, and targets
            // need no line of sight.
            if ( Alive && (this != null) && m_Mist )
  			{
				List<Mobile> targets = new List<Mobile>();
				
				foreach ( Mobile m in this.GetMobilesInRange( 9 ) )
				{
					if( m != null && m.Alive && (m != this) && CanBeHarmful( m ) && ShouldHarm( m ) )
					{
						targets.Add( m );
					}
				}

				for( int i = 0; i < targets.Count; ++i )
				{
					Mobile m = targets[i];
					// Creatures are hit only when controlled, summoned or on another team, so
					// uncontrolled, unsummoned creatures on her team are spared.
					if( m is BaseCreature )
					{
						if(((BaseCreature)m).Controlled || ((BaseCreature)m).Summoned || ((BaseCreature)m).Team != this.Team)
						{
							// Damage falls with distance, truncated to whole tiles. A creature 3.6
							// tiles away counts as 3 and takes 2 × (20 − 3) = 34, split evenly
							// between cold and energy.
							AOS.Damage( m, this, ( 2* ( 20 - (int)GetDistanceToSqrt( m ) ) ), 0, 0, 50, 0, 50);
							m.Stam -= Utility.Random( 5, 15 );
							m.Mana -= Utility.Random( 5, 15 );
							m.FixedParticles( 14154, 1, 15, 5054, 1153, 0x7, EffectLayer.Head );
							m.SendMessage( "The deadly mist is draining you!" );
						}
					}
					else if( m.Player && m.Alive && m != null)
					{
						Item item = m.Backpack.FindItemByType( typeof(SorceressOfTheNightHintScroll) );
						
						if( item != null)
						{
							// With the scroll the base drops from 20 to 12, so at 3 tiles the
							// player takes 2 × (12 − 3) = 18 instead of 34, and the stamina and
							// mana drain is smaller.
							AOS.Damage( m, this, ( 2* ( 12 - (int)GetDistanceToSqrt( m ) ) ), 0, 0, 50, 0, 50);
							m.Stam -= Utility.Random( 1, 10 );
							m.Mana -= Utility.Random( 1, 10 );
							m.FixedParticles( 14154, 1, 15, 5054, 1153, 0x7, EffectLayer.Head );
							m.SendMessage( "The deadly mist is draining you! Your scroll reduces some of the damage" );
						}
						else
						{
							AOS.Damage( m, this, ( 2* ( 20 - (int)GetDistanceToSqrt( m ) ) ), 0, 0, 50, 0, 50);
							m.Stam -= Utility.Random( 5, 15 );
							m.Mana -= Utility.Random( 5, 15 );
							m.FixedParticles( 14154, 1, 15, 5054, 1153, 0x7, EffectLayer.Head );
							m.SendMessage( "The deadly mist is draining you!" );
						}
						
					}
				}
			}
			
			
            // Two 20% rolls give a 4% chance per think to raise the mist, only when none is active
            // and DelayTimer has passed.
            if ( 0.2 >= Utility.RandomDouble() && 0.2 >= Utility.RandomDouble() && !m_Mist && (DelayTimer < DateTime.Now))
            {
            	this.PublicOverheadMessage( MessageType.Regular, 0x3B2, true, "*A strange mist forms*" );
                m_Mist = true;
				// System.Random.Next excludes the upper bound, so the mist lasts 10 to 44 whole
				// seconds.
				MembraneTimer = DateTime.Now + TimeSpan.FromSeconds( MembraneFuse.Next( 10, 45 ) );
			}
			#endregion
			
			base.OnThink();
		}
		
		/// <summary>
		/// Each melee hit she lands drains a random amount of the defender's stamina and mana after
		/// the base handling.
		/// </summary>
		public override void OnGaveMeleeAttack( Mobile defender )
		{
			base.OnGaveMeleeAttack( defender );
			defender.Stam -= Utility.Random( 1, 10 );
			defender.Mana -= Utility.Random( 1, 10 );
		}

		/// <summary>
		/// Mirror of the hook above: whoever hits her in melee loses stamina and mana.
		/// </summary>
		public override void OnGotMeleeAttack( Mobile attacker )
		{
			base.OnGotMeleeAttack( attacker );
			attacker.Stam -= Utility.Random( 1, 10 );
			attacker.Mana -= Utility.Random( 1, 10 );
		}

			

		public SorceressOfTheNight( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );

			// spawntype follows the version number; Deserialize must read them in the same order.
			writer.Write( (int) spawntype );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			
			// Restored so waves already summoned do not repeat; the mist state and timers start
			// over after a load.
			spawntype = reader.ReadInt();
		}
	}
}
