/*
 * Boss creature on basedemitel that passes its artifact types to GiveArtifact on death and answers
 * damage with random area crystallization attacks. A crystallization may first jump the daemon to
 * the attacker, then hits every mobile it should harm within a random radius of the attacker with
 * energy damage and drops crystals around each victim. The nested tempcrystal items block movement
 * and break after a timer or when hit by a bow or wrestling trigger; while the daemon lives, a
 * break can spawn a temporary crystal elemental or dragon. Crystalizationcount and criticaled
 * persist between OnDamage calls but are not saved.
 */
using System;
using System.Collections;
using Server.Items;
using Server.Targeting;
using Server.Engines.Quests;
using Server.Network;
using Server.Spells;
using Server.Mobiles;
using Server.Misc;

namespace Server.Mobiles
{
	[CorpseName( "the remains of a crystal daemon" )]
	public class CrystalDaemon : basedemitel
	{
		private static Type[] artys = new Type[]
		{
			typeof(TunicOfCrystal), typeof(CSteedSummoner), typeof(CrystalineBonePiece)
		};

		public override WeaponAbility GetWeaponAbility()
		{
			// Utility.Random(6) yields 0 to 5; 0 falls through to the final return, so
			// CrushingBlow comes up for both 0 and 1.
			switch ( Utility.Random( 6 ) )
			{
				case 1: return WeaponAbility.CrushingBlow;
				case 2: return WeaponAbility.ConcussionBlow;
				case 3: return WeaponAbility.ParalyzingBlow;
				case 4: return WeaponAbility.BleedAttack;
				case 5: return WeaponAbility.ArmorIgnore;
				case 6: return WeaponAbility.ArmorIgnore;
			}
			return WeaponAbility.CrushingBlow;
		}

		public override bool OnBeforeDeath()
		{
			// Artifacts are handed out before the base death handling runs.
			GiveArtifact( artys );
			return base.OnBeforeDeath ();
		}

		private ArrayList spawns = new ArrayList();
		[Constructable]
		public CrystalDaemon() : base(AIType.AI_Super, FightMode.Closest, 0.2, 0.4)
		{
			Name = "a crystal daemon";
			Body = 308;
			this.Hue = 1195;
			this.BaseSoundID = 268;

			this.SetStr(2000);
			this.SetDex(126, 145);
			this.SetInt(1000, 1000);

			this.SetHits(100000);
			this.SetMana(500000);

			this.SetDamage(48);

			this.SetDamageType(ResistanceType.Physical, 50);
			this.SetDamageType(ResistanceType.Cold, 25);
			this.SetDamageType(ResistanceType.Energy, 25);

			this.SetResistance(ResistanceType.Physical, 15, 30);
			this.SetResistance(ResistanceType.Fire, 10, 50);
			this.SetResistance(ResistanceType.Cold, 100, 100);
			this.SetResistance(ResistanceType.Poison, 50, 60);
			this.SetResistance(ResistanceType.Energy, 100, 100);

			this.SetSkill(SkillName.MagicResist, 250.0);
			this.SetSkill(SkillName.Tactics, 80.0, 100.0);
			this.SetSkill(SkillName.Wrestling, 120.0);
			this.SetSkill(SkillName.Magery, 1.0, 10.0);
			this.Fame = 22500;
			this.Karma = -22500;
			this.VirtualArmor = 38;
		}

		public override void GenerateLoot()
		{
			AddLoot(LootPack.SuperBoss, 4);
			AddLoot(LootPack.Gems, 4);
		}

		/// <summary>
		/// Number of follow-up chances left after a crystallization, each taken with a 30% roll and
		/// spent when it fires.
		/// </summary>
		private int Crystalizationcount;

		/// <summary>
		/// Set once the low-health critical burst has fired; not serialized, so it starts false
		/// again after a reload.
		/// </summary>
		private bool criticaled;
		private void DoCrystalization(Mobile attacker, bool critical)
		{
			// With no attacker the area is centred on the daemon itself.
			if (attacker == null)
				attacker = this;
			Map map = attacker.Map;
			
			// 30% chance to jump to the attacker's tile when within 10 tiles and in line of sight.
			if ((0.3 > Utility.RandomDouble()) && this.InRange(attacker, 10) && InLOS(attacker))
				this.MoveToWorld(attacker.Location, this.Map);
			
			// Radius 4 to 18 tiles around the attacker.
			int radius = 4 + Utility.Random(15);

			ArrayList targets = new ArrayList();

			if (map != null)
			{
				// Mobiles are collected and the enumerable freed before any damage is dealt.
				IPooledEnumerable eable = map.GetMobilesInRange(new Point3D(attacker.Location), radius);

				foreach (Mobile m in eable)
					if (this.ShouldHarm(m))
						targets.Add(m);

				eable.Free();
			}

			if (targets.Count > 0)
			{
				for (int i = 0; i < targets.Count; ++i)
				{
					Mobile m = (Mobile)targets[i];
					
					m.SendMessage("The Crystal Daemon strikes with an area crystallization attack!");
					// Inner roll 0–99 sets the upper bound of the outer roll; e.g. an inner 50
					// gives damage 10 to 59, so low values are most common.
					int hitDam = Utility.Random(Utility.Random(100)) + 10;
					
					// A critical pass replaces the damage with 0 to 19.
					if (critical == true)
					hitDam = Utility.Random(20);
					
					this.DoHarmful(m);

					// The last AOS.Damage share is energy, so the hit is 100% energy.
					AOS.Damage(m, this, hitDam, 0, 0, 0, 0, 100);
					m.BoltEffect( 0 );
					// c2 runs 6 to 9: four crystals per victim, each offset by -1 or 0 on X and Y
					// from the victim.
					for(int c2=6; c2<10; ++c2)
					{
					Item crys = new tempcrystal(this);
					crys.MoveToWorld(new Point3D(m.X - 1 + Utility.Random(2), m.Y - 1 + Utility.Random(2), m.Z), m.Map);
					}
				}
			}
		}

		public override void OnDamage(int amount, Mobile attacker, bool willKill)
		{
			base.OnDamage( amount, attacker, willKill );
			if ( attacker == null || attacker == this )
			return;
			
			// 5% base chance per damage event, or 30% while follow-up chances remain. The first
			// trigger sets 0 to 4 follow-ups; each later trigger spends one.
			if ((0.05 > Utility.RandomDouble()) || (Crystalizationcount > 0 && 0.3 > Utility.RandomDouble()))
			{
				if (Crystalizationcount > 0)
					Crystalizationcount = Crystalizationcount -1;
				else
					Crystalizationcount = Utility.Random(5);
				DoCrystalization(attacker, false);
			}
			
			// Below 5000 hits, a 1% chance per damage event, taken at most once.
			if ((this.Hits < 5000) && (0.01 > Utility.RandomDouble()) && (!criticaled))
			{
				criticaled = true;
				attacker.SendMessage("The Crystal Daemon strikes with a critical attack!");
				// The bound is re-rolled each pass, but since it is 3 to 6, the loop runs at least
				// 3 and at most 6 times.
				for (int i = 0; i < Utility.Random(4) + 3; i++)
				DoCrystalization(attacker, true);
			}
		}

		public override bool BleedImmune{ get{ return true; } }
		public override int TreasureMapLevel{ get{ return 5; } }

		public override void CheckReflect( Mobile caster, ref bool reflect )
		{
			// Every spell check against the daemon reports it as reflected.
			reflect = true;
		}
		
		public CrystalDaemon(Serial serial) : base(serial)
		{
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);

			writer.Write((int) 0);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);

			int version = reader.ReadInt();
		}
		/// <summary>
		/// Temporary crystal that blocks movement and breaks after a timer or on certain triggers.
		/// Deleting it stops its timer, and loading a saved one deletes it.
		/// </summary>
		private class tempcrystal : Item
		{
			Timer m_Timer;
			private DateTime m_End;
			Mobile m_summoner;
			public override bool BlocksFit
			{
				get { return true; }
			}

			public tempcrystal(Mobile summoner) : base()
			{
				Visible = true;
				Movable = false;
				m_summoner = summoner;
				Hue = 1195;
				
				ItemID = 730;

				this.Name = "Shattering Crystal";
				
				// Overrides the initial graphic with one of nine crystal graphic choices, some
				// with a random variant.
				switch (Utility.Random(9))
				{
					case 0:	ItemID = 480 + Utility.Random(11); break;
					case 1:	ItemID = 441; break;
					case 2:	ItemID = 730; break;
					case 3:	ItemID = 3159 + Utility.Random(4); break;
					case 4:	ItemID = 3340; break;
					case 5:	ItemID = 3392; break;
					case 6:	ItemID = 6001 + Utility.Random(5); break;
					case 7:	ItemID = 8710 + Utility.Random(8); break;
					case 8:	ItemID = 12252 + Utility.Random(2); break;
				}
				// One-shot break timer of at least 10 seconds plus a random extra.
				m_Timer = new InternalTimer(this,  TimeSpan.FromSeconds(10 + Utility.Random(0, 300)), summoner);
				m_Timer.Start();
				m_End = DateTime.Now + TimeSpan.FromSeconds(30 + Utility.Random(0, 60));
			}
			
			/// <summary>
			/// Refusing move-over keeps mobiles from walking onto the crystal.
			/// </summary>
			public override bool OnMoveOver( Mobile m )
			{
					return false;
			}
			
			
			public void Break()
			{
				// Spawns only while the summoner exists and is alive; the effect, sound and
				// deletion below happen either way.
				if (m_summoner != null && m_summoner.Alive)
				{
				Map map = this.Map;
				// 10% elemental; otherwise a separate 2.5% roll for a dragon, about 2.25% overall
				// (0.9 × 0.025).
				if (.10 > Utility.RandomDouble())
				{
					BaseCreature elem = new CrystalElemental();
					elem.Tamable = false;
					elem.Hue = 1195;
					
					// Registers the spawn as a temporary summon of the daemon.
					BaseCreature.SetTempSummon(m_summoner, elem);
					elem.MoveToWorld( new Point3D( X, Y, Z ), map );
				}
				else if (.025 > Utility.RandomDouble())
				{
					BaseCreature drag = new CrystalDragon();
					drag.Tamable = false;
					drag.Hue = 1195;
					
					BaseCreature.SetTempSummon(m_summoner, drag);
					drag.MoveToWorld( new Point3D( X, Y, Z ), map );
				}
				}
				Effects.SendLocationParticles( EffectItem.Create( Location, Map, EffectItem.DefaultDuration ), 14120, 8, 20, 5042 );
					Effects.PlaySound( this, Map, 0x56E );

				Delete();
			}
			
			public override bool CanBeTriggered { get{ return true; } }
			
			public override bool OnTrigger( Mobile from, Item itemfrom, TriggerType type )
			{
			// Bow use breaks it 30% of the time and a wrestling hit 20%; returning true reports
			// the trigger as handled.
			if (type == TriggerType.BowUse && (0.3 > Utility.RandomDouble()))
				{
				Break();
				return true;
				}

			if (type == TriggerType.WrestlingHit && (0.2 > Utility.RandomDouble()))
				{
				Break();
				return true;
				}

				return false;
			}
			
			public tempcrystal(Serial serial) : base(serial)
			{
			}

			public override void Serialize(GenericWriter writer)
			{
				base.Serialize(writer);

				writer.Write((int) 0);
			}

			public override void Deserialize(GenericReader reader)
			{
				base.Deserialize(reader);

				int version = reader.ReadInt();

				// Crystals do not survive a reload.
				Delete();
			}

			public override void OnAfterDelete()
			{
				base.OnAfterDelete();
				// Stopping the timer keeps Break from running on an already deleted crystal.
				if (m_Timer != null)
					m_Timer.Stop();
			}
			
			private class InternalTimer : Timer
			{
				private tempcrystal m_Item;
				Mobile m_summoner;
				public InternalTimer( tempcrystal item,
							TimeSpan duration, Mobile summoner) : base( duration )
				{
					Priority = TimerPriority.OneSecond;
					m_Item = item;
					m_summoner = summoner;
				}
				/// <summary>
				/// Fires once after the delay; Break deletes the crystal.
				/// </summary>
				protected override void OnTick()
				{
					m_Item.Break();
					Stop();
				}
			}
		}
	}
}
