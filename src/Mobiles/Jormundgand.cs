/*
 * Defines a large boss serpent and two short-lived whirlwind helpers. Once its hits drop below
 * 30000, Jormundgand's OnThink puts it into a permanent enraged state. That state raises its
 * skills and the odds of its two random area attacks: Wave (damage and mana loss) and Whirl
 * (damage, and pulling targets onto its tile). Its damage, melee and spell hooks punish pets and
 * distant attackers. They also call SummonWhirlwind, which fills spawns up to three helpers, or
 * five when enraged. Both whirlwind types delete themselves after a minute and again on load.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Misc;
using Server.Network;
using System.Collections;
using Server.Regions;

namespace Server.Mobiles
{
	public class Jormundgand : BaseCreature
	{
		private Timer m_Timer;
		public override WeaponAbility GetWeaponAbility()
		{
			return WeaponAbility.Dismount;
		}
		/// <summary>
		/// Set only by Rage and never cleared here. It selects the enraged odds in OnThink and the
		/// five-helper cap in SummonWhirlwind. It is not serialized, so after a reload a wounded
		/// serpent goes back into a rage on its next think.
		/// </summary>
		private bool Enraged;
		/// <summary>
		/// Whirlwinds added by SummonWhirlwind. Entries are never removed, so GetLiveSpawns filters
		/// out the dead and deleted ones.
		/// </summary>
		private ArrayList spawns = new ArrayList();
		private Random rand = new Random();
		private int amount;

		[Constructable]
		public Jormundgand() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "Jormungand";
			Hue = 332;
			Body = 150;
			BaseSoundID = 447;
			
			SetStr(1281, 1305);
			SetDex(591, 815);
			SetInt(1226, 1250);

			// Hits roll between 70000 and 80000. The Rage threshold of 30000 in OnThink is
			// therefore reached only after well over half its health is gone.
			SetHits(70000, 80000);
			SetStam(636, 945);

			SetDamage(5, 15);

			// Melee damage is split 40% physical and 60% poison.
			SetDamageType(ResistanceType.Physical, 40);
			SetDamageType(ResistanceType.Poison, 60);

			SetResistance( ResistanceType.Physical, 80, 90);
			SetResistance( ResistanceType.Fire, 80, 90);
			SetResistance( ResistanceType.Cold, 30, 40);
			SetResistance( ResistanceType.Poison, 50, 60);
			SetResistance( ResistanceType.Energy, 30, 40 );
                        
			SetSkill( SkillName.EvalInt, 70.0);
			SetSkill( SkillName.Magery, 70.0);
			SetSkill( SkillName.MagicResist, 80.0 );
			SetSkill( SkillName.Tactics, 100.0 );
			SetSkill( SkillName.Wrestling, 100.0);


			Fame = 11500;
			Karma = -11500;

			VirtualArmor = 75;
		}

		public override void GenerateLoot()
		{
			AddLoot(LootPack.AosUltraRich, 2);
			AddLoot(LootPack.AosSuperBoss, 2);
			AddLoot(LootPack.FilthyRich, 3);


		}
		
		public override bool NoFlee{ get{ return true; } }
		public override bool AutoDispel{ get{ return true; } }
		public override double AutoDispelChance{ get{ return 0.7; } }
		/// <summary>
		/// Melee hits can apply lethal poison with a 0.1 chance. Its own immunity covers poison up
		/// to lethal.
		/// </summary>
		public override Poison HitPoison{ get{ return Poison.Lethal; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		public override double HitPoisonChance{ get{ return 0.1; } }
		public override bool HasBreath{ get{ return true; } }
		public override int BreathPhysicalDamage{ get{ return 0; } }
		public override int BreathColdDamage{ get{ return 0; } }
		/// <summary>
		/// The breath is entirely fire damage, with 20 to 40 seconds between breaths.
		/// </summary>
		public override int BreathFireDamage{ get{ return 100; } }
		public override int breathtargets{ get{ return 6; } }
		public override double BreathDamageScalar{ get{ return 0.001665; } }
		public override double BreathMinDelay{ get{ return 20.0; } }
		public override double BreathMaxDelay{ get{ return 40.0; } }
		public override int Hides{ get{ return 200; } }
		public override HideType HideType{ get{ return HideType.Barbed; } }
		public override int Scales{ get{ return 200; } }
		public override ScaleType ScaleType{ get{ return ScaleType.Black; } }
		public override bool ReacquireOnMovement{ get{ return true; } }
		public override bool BardImmune{ get{ return true; } }
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		public override bool CantbeSupreme{ get{ return true; } }

		public override int SuperAI_DelayMax{ get{ return 0; } }
		public override int SuperAI_Intensity{ get{ return 150; } }

		/// <summary>
		/// Mana is capped at a fixed 5000, and staff can see it as a command property.
		/// </summary>
		[CommandProperty( AccessLevel.GameMaster )]
		public override int ManaMax{ get{ return 5000; } }

		public Jormundgand( Serial serial ) : base( serial )
		{
		}
		/// <summary>
		/// Rage is checked first, so a tick that finds hits under 30000 already uses the enraged
		/// odds. Each else-if draws fresh random numbers, and Whirl is tried only when the Wave
		/// roll fails. Whirl needs two passing draws: 0.05 × 0.05 = 0.0025 normally, or 0.07 × 0.07
		/// = 0.0049 enraged. Wave's chance is 0.015 normally and 0.03 enraged.
		/// </summary>
		public override void OnThink()
		{
			if (Hits < 30000 && !Enraged)
			{
				Rage();
			}
			
			if (Combatant != null && .015 >= Utility.RandomDouble() && !Enraged)
			{
				Wave();
			}
			else if (Combatant != null && .03 >= Utility.RandomDouble() && Enraged)
			{
				Wave();
			}
			else if (Combatant != null && .05 >= Utility.RandomDouble() && .05 >= Utility.RandomDouble() && !Enraged)
			{
				Whirl();
			}
			else if (Combatant != null && .07 >= Utility.RandomDouble() && .07 >= Utility.RandomDouble() && Enraged)
			{
				Whirl();
			}  
			base.OnThink();		
		}
		/// <summary>
		/// Hits every valid target within 15 tiles for a flat 15 damage and 20 mana. Players
		/// qualify, and so do creatures that are controlled, summoned or on another team, provided
		/// they are harmable and in line of sight.
		/// </summary>
		public void Wave()
		{
			//Only deal with players and controlled creatures attached to players.
			//AI controlable critters have the wrong faction, are controlled, and are summoned.
			ArrayList list = new ArrayList();
			foreach(Mobile m in this.GetMobilesInRange(15))
			{
				//Pasrse out invalid entires
				//In this case, anything that this now can't see or it shouldn't hurt.
				if(m == this)
					continue;
				if(!CanBeHarmful(m))
					continue;
				if(!this.InLOS(m))
					continue;

				if(((m as BaseCreature) != null))
					if(((BaseCreature)m).Controlled || ((BaseCreature)m).Summoned || ((BaseCreature)m).Team != this.Team)
					{
						list.Add(m);
						// The continue keeps a creature from being added a second time by the
						// Player check below.
						continue;//No double hitting targets.^_^
					}
				if(m.Player)
					list.Add(m);
			}
			// Targets are gathered first and hit afterwards, so the effects do not run while the
			// range enumeration is still open.
			foreach(Mobile m in list)
			{
				m.FixedParticles(0x3709, 1, 30, 9904, 286, 1, EffectLayer.RightFoot, 1);
				m.PlaySound(0x12);

				m.SendMessage("The wave damages you and reduces your mana");

				m.Damage(15);
				m.Mana -= 20;
			}	
		}

		/// <summary>
		/// The flag is set before anything else, so OnThink never calls Rage a second time. The
		/// skill increases last for the creature's lifetime. The announcement goes to players
		/// within 200 tiles who are in line of sight.
		/// </summary>
		public void Rage()
		{
			Enraged = true;

			SetSkill( SkillName.EvalInt, 100.0);
			SetSkill( SkillName.Magery, 100.0);
			SetSkill( SkillName.MagicResist, 100.0 );
			SetSkill( SkillName.Tactics, 110.0 );
			SetSkill( SkillName.Wrestling, 200.0);

			Hue = 2406;

			foreach(Mobile m in this.GetMobilesInRange(200))
			{
				if(m.Player && InLOS(m))
				{
					m.SendMessage(0x21, "Jormundgand goes into a rage");
				}
			}
		}

		/// <summary>
		/// Uses the same target rules as Wave, but with a 25-tile range. Each target is flagged
		/// with DoHarmful, takes 20 damage and is moved onto the serpent's tile. A sound and a
		/// particle effect play at that tile once for each target.
		/// </summary>
		public void Whirl()
		{
			Map map = this.Map;

			ArrayList list = new ArrayList();

			// Only deal with players and controlled creatures attached to players.
			// AI controlable critters have the wrong faction, are controlled, and are summoned.

			foreach( Mobile m in this.GetMobilesInRange( 25 ) )
			{
				// Pasrse out invalid entires
				// In this case, anything that this now can't see or it shouldn't hurt.

				if ( m == this )
					continue;

				if ( !CanBeHarmful( m ) )
					continue;

				if ( Blessed )
					continue;

				if ( !this.InLOS( m ) )
					continue;

				if ( (m as BaseCreature) != null )
					if ( ((BaseCreature)m).Controlled || ((BaseCreature)m).Summoned || ((BaseCreature)m).Team != this.Team )
					{
						list.Add( m );
						continue; // No double hitting targets.^_^
					}

				if ( m.Player )
					list.Add( m );
			}

			// Gathering the list first matters most here, because every target is relocated while
			// the list is walked.
			foreach( Mobile m in list )
			{
				DoHarmful( m );

				m.Damage( 20 );

				// Setting Location moves the target straight onto its tile, which pulls ranged
				// fighters into melee reach.
				m.Location = this.Location;

				PlaySound( 0x12 );

				Effects.SendLocationParticles( EffectItem.Create( this.Location, map, EffectItem.DefaultDuration ), 0x37CC, 1, 40, 1154, 3, 9917, 0 );
				m.SendMessage("Jormundgand draws you into a whirlwind");
			}
		}

		/// <summary>
		/// Against a creature attacker there is a 40% chance to strike back for 80 to 100 physical
		/// damage. If that creature has a master, the master is revealed and becomes the combatant,
		/// with the control master taking precedence. A master out of line of sight makes the
		/// creature take a second strike. Any attacker then has a 0.05 × 0.3 = 0.015 chance to
		/// trigger SummonWhirlwind. The base hook runs last.
		/// </summary>
		public override void OnDamage(int amount, Mobile attacker, bool willKill)
		{
			if (attacker != null)
			{
				if (attacker is BaseCreature && .4 >= Utility.RandomDouble())
				{
					BaseCreature bc = attacker as BaseCreature;
					
					AOS.Damage(bc, this, Utility.RandomMinMax(80, 100), true, 100, 0, 0, 0, 0);
					
					if (bc.ControlMaster != null)
					{
						bc.ControlMaster.Hidden = false;
						Combatant = bc.ControlMaster;
					}
					else if (bc.SummonMaster != null)
					{
						bc.SummonMaster.Hidden = false;
						Combatant = bc.SummonMaster;
					}
					
					if ((bc.SummonMaster != null && !(this.InLOS(bc.SummonMaster))) || (bc.ControlMaster != null && !(this.InLOS(bc.ControlMaster))))
					{
						AOS.Damage(bc, this, Utility.RandomMinMax(80, 100), true, 100, 0, 0, 0, 0);
					}
				}
				
				if (.05 >= Utility.RandomDouble() && .3 >= Utility.RandomDouble())
					SummonWhirlwind(attacker);
			}
			
			base.OnDamage(amount, attacker, willKill);
		}

		/// <summary>
		/// Beyond 6 tiles, there is a 50% chance of whirlwinds. Otherwise, beyond 3 tiles, there is
		/// a 60% chance the attacker is pulled onto its tile, made the combatant and hit for 25
		/// physical. A distant attacker whose first roll fails also reaches the pull. For example,
		/// at 8 tiles a failed 50% roll still leaves the 60% pull.
		/// </summary>
		public override void OnGotMeleeAttack(Mobile attacker)
		{
			if (!attacker.InRange(this, 6) && .5 >= Utility.RandomDouble())
			{
				SummonWhirlwind(attacker);
			}
			else if (!attacker.InRange(this, 3) && .6 >= Utility.RandomDouble())
			{
				attacker.Location = this.Location;
				Combatant = attacker;
				AOS.Damage(attacker, this, 25, true, 100, 0, 0, 0, 0);
			}	
			
			base.OnGotMeleeAttack(attacker);
		}

		/// <summary>
		/// A caster more than 7 tiles away is pulled in and hit for 15 physical, but only while
		/// fewer than three whirlwinds are alive.
		/// </summary>
		public override void OnDamagedBySpell(Mobile caster)
		{
			if(caster != this && GetLiveSpawns() < 3 && !caster.InRange( this, 7 ))
			{
				caster.Location = this.Location;
				Combatant = caster;
				AOS.Damage(caster, this, 15, true, 100, 0, 0, 0, 0);
			}
			base.OnDamagedBySpell(caster);
		}
		/// <summary>
		/// Counts only non-null entries that are neither deleted nor dead.
		/// </summary>
		private int GetLiveSpawns()
		{
			int count = 0;

			for (int i = 0; i < spawns.Count; i++)
			{
				Mobile m = (Mobile)(spawns[i]);

				if (m != null)
				{
					if (!m.Deleted && m.Alive)
						count += 1;
				}
			}

			return count;
		}
		
		/// <summary>
		/// Nine cosine/sine pairs for directions 40 degrees apart, stored flat as x then y.
		/// </summary>
		private static readonly double[] m_Offsets = new double[]{ Math.Cos(0.0), Math.Sin(0.0),
										 Math.Cos(0.6981317007977318), Math.Sin(0.6981317007977318),// 40˚
										Math.Cos(1.3962634015954636), Math.Sin(1.3962634015954636),// 80˚
										Math.Cos(2.0943951023931953), Math.Sin(2.0943951023931953), 
										Math.Cos(2.792526803190927), Math.Sin(2.792526803190927), 
										Math.Cos(3.490658503988659), Math.Sin(3.490658503988659), 
										Math.Cos(4.1887902047863905), Math.Sin(4.1887902047863905), 
										Math.Cos(4.886921905584122), Math.Sin(4.886921905584122), 
										Math.Cos(5.585053606381854), Math.Sin(5.585053606381854)};

		/// <summary>
		/// Does nothing if the attacker is itself or dead. Otherwise it tops the live whirlwinds up
		/// to three, or five when enraged. The last one added is an AntiJormundgandWhirlwind aimed
		/// at the attacker if they are more than 5 tiles away, and a plain whirlwind otherwise. For
		/// example, enraged with 2 live adds two plain whirlwinds plus that final one, reaching 5.
		/// Once the cap is reached, nothing is added.
		/// </summary>
		public void SummonWhirlwind(Mobile attacker)
		{
			Mobile m;
			if (attacker != this && attacker.Alive && GetLiveSpawns() < 3 && !Enraged)
			{
				if(GetLiveSpawns() == 2)
				{
					if(!attacker.InRange(this, 5))
					{
						m = new AntiJormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
						m.Combatant = attacker;
					}
					else
					{
						m = new JormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
					}	
					attacker.SendMessage("Jormundgand creates whirlwinds");
				}
				else if(GetLiveSpawns() == 1)
				{
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					attacker.SendMessage("Jormundgand creates whirlwinds");

					if(!attacker.InRange(this, 5))
					{
						m = new AntiJormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
						m.Combatant = attacker;
					}
					else
					{
						m = new JormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
					}	
				}
				else if(GetLiveSpawns() == 0)
				{
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					attacker.SendMessage("Jormundgand creates whirlwinds");

					if(!attacker.InRange(this, 5))
					{
						m = new AntiJormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
						m.Combatant = attacker;
					}
					else
					{
						m = new JormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
					}		
				}
			}
			else if (attacker != this && attacker.Alive && GetLiveSpawns() < 5 && Enraged)	
			{
				if(GetLiveSpawns() == 4)
				{
					attacker.SendMessage("Jormundgand creates whirlwinds");

					if(!attacker.InRange(this, 5))
					{
						m = new AntiJormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
						m.Combatant = attacker;
					}
					else
					{
						m = new JormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
					}
				}
				else if(GetLiveSpawns() == 3)
				{
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					attacker.SendMessage("Jormundgand creates whirlwinds");

					if(!attacker.InRange(this, 5))
					{
						m = new AntiJormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
						m.Combatant = attacker;
					}
					else
					{
						m = new JormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
					}
				}
				else if(GetLiveSpawns() == 2)
				{
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					attacker.SendMessage("Jormundgand creates whirlwinds");

					if(!attacker.InRange(this, 5))
					{
						m = new AntiJormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
						m.Combatant = attacker;
					}
					else
					{
						m = new JormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
					}
				}
				else if(GetLiveSpawns() == 1)
				{
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					attacker.SendMessage("Jormundgand creates whirlwinds");

					if(!attacker.InRange(this, 5))
					{
						m = new AntiJormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
						m.Combatant = attacker;
					}
					else
					{
						m = new JormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
					}
				}
				else if(GetLiveSpawns() == 0)
				{
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					m = new JormundgandWhirlwind();
					m.MoveToWorld(this.Location, this.Map);
					spawns.Add(m);
					attacker.SendMessage("Jormundgand creates whirlwinds");

					if(!attacker.InRange(this, 5))
					{
						m = new AntiJormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
						m.Combatant = attacker;
					}
					else
					{
						m = new JormundgandWhirlwind();
						m.MoveToWorld(this.Location, this.Map);
						spawns.Add(m);
					}
				}
			}
		}

		/// <summary>
		/// Only defers to the base. The spawned whirlwinds are removed by their own one-minute
		/// timers.
		/// </summary>
		public override void OnAfterDelete()
		{

			base.OnAfterDelete();
		}

		/// <summary>
		/// Writes only version 0. Enraged and spawns are not saved.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write((int) 0);
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
	/// <summary>
	/// Helper whirlwind that chases an attacker who was more than 5 tiles away. Its weapon damage
	/// is zero, and all its harm comes from OnGaveMeleeAttack. It removes itself after one minute
	/// or on load. The second EvalInt call overrides the first, leaving the skill at 200.
	/// </summary>
	[CorpseName("a pool of vapor")]
	public class AntiJormundgandWhirlwind : BaseCreature
	{
		private int RandomStat;
		[Constructable]
		public AntiJormundgandWhirlwind() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.15, 0.18 )
		{
			Name = "whirlwind";
			
			Body = 162;
			Hue = 32314;
			BaseSoundID = 263;
			
			SetStr(426, 515);
			SetDex(166, 185);
			SetInt( 361, 435);

			SetHits(80,100);

			SetDamage( 0 );

			SetDamageType( ResistanceType.Physical, 0);
			SetDamageType( ResistanceType.Fire, 0 );
			SetDamageType( ResistanceType.Cold, 0 ); 
			SetDamageType( ResistanceType.Poison, 0 );
			SetDamageType( ResistanceType.Energy, 0 );

			SetDamageType( ResistanceType.Chaos, 00); 
			SetDamageType( ResistanceType.Direct, 0 );
                        
			SetResistance( ResistanceType.Physical, 200);
			SetResistance( ResistanceType.Fire, 200);
			SetResistance( ResistanceType.Cold, 200);
			SetResistance( ResistanceType.Poison, 10, 20);
			SetResistance( ResistanceType.Energy, 10, 20 );
                        
			SetSkill( SkillName.MagicResist, 80.1,95.0);
			SetSkill( SkillName.Tactics, 80.1, 95.0);
			SetSkill( SkillName.Wrestling, 80.2, 120.0 );
			SetSkill( SkillName.EvalInt, 90.1, 100.0);
			SetSkill( SkillName.Magery, 85.2, 115.0);  
			SetSkill( SkillName.EvalInt, 200.0);
			
			// The delete is scheduled one minute after construction. That timer is not saved, so
			// Deserialize deletes the mobile instead.
			Timer.DelayCall(TimeSpan.FromMinutes(1.0), new TimerCallback(Delete));
		}
		public override bool BleedImmune{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		public override bool BardImmune{ get{ return true; } }
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }

		public AntiJormundgandWhirlwind( Serial serial ) : base( serial )
		{
		}
		
		/// <summary>
		/// Each melee hit adds 35 to 75 physical damage through AOS.Damage. Unlike the plain
		/// whirlwind, it survives the hit.
		/// </summary>
		public override void OnGaveMeleeAttack(Mobile defender)
		{
			AOS.Damage(defender, this, Utility.RandomMinMax(35, 75), true, 100, 0, 0, 0, 0);
		}
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write((int) 0);

		}
		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			// Deleted as soon as it loads, so a whirlwind never survives a restart.
			Delete();
		}
	}
	/// <summary>
	/// Plain whirlwind with the same stats as the chasing kind, except that EvalInt ends at 100. It
	/// removes itself after one minute, on load, or after hitting a player.
	/// </summary>
	[CorpseName("a pool of vapor")]
	public class JormundgandWhirlwind : BaseCreature
	{
		private int RandomStat;
		[Constructable]
		public JormundgandWhirlwind() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.15, 0.18 )
		{
			Name = "whirlwind";
			
			Body = 162;
			Hue = 32314;
			BaseSoundID = 263;
			
			SetStr(426, 515);
			SetDex(166, 185);
			SetInt( 361, 435);

			SetHits(80,100);

			SetDamage( 0 );

			SetDamageType( ResistanceType.Physical, 0);
			SetDamageType( ResistanceType.Fire, 0 );
			SetDamageType( ResistanceType.Cold, 0 ); 
			SetDamageType( ResistanceType.Poison, 0 );
			SetDamageType( ResistanceType.Energy, 0 );

			SetDamageType( ResistanceType.Chaos, 00); 
			SetDamageType( ResistanceType.Direct, 0 );
                        
			SetResistance( ResistanceType.Physical, 200);
			SetResistance( ResistanceType.Fire, 200);
			SetResistance( ResistanceType.Cold, 200);
			SetResistance( ResistanceType.Poison, 10, 20);
			SetResistance( ResistanceType.Energy, 10, 20 );
                        
			SetSkill( SkillName.MagicResist, 80.1,95.0);
			SetSkill( SkillName.Tactics, 80.1, 95.0);
			SetSkill( SkillName.Wrestling, 80.2, 120.0 );
			SetSkill( SkillName.EvalInt, 90.1, 100.0);
			SetSkill( SkillName.Magery, 85.2, 115.0);  
			SetSkill( SkillName.EvalInt, 100.0);
			
			Timer.DelayCall(TimeSpan.FromMinutes(1.0), new TimerCallback(Delete));
		}
		public override bool BleedImmune{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		public override bool BardImmune{ get{ return true; } }
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }

		public JormundgandWhirlwind( Serial serial ) : base( serial )
		{
		}
		
		public override void OnGaveMeleeAttack(Mobile defender)
		{
			AOS.Damage(defender, this, Utility.RandomMinMax(35, 75), true, 100, 0, 0, 0, 0);
			// Deleting after one hit on a player means each plain whirlwind lands at most one blow
			// on players. Hits on creatures do not use it up.
			if(defender.Player)
			{
				Delete();
			}
		}
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write((int) 0);

		}
		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			// Deleted on load, as with the chasing kind.
			Delete();
		}
	}
}
