/*
 * Defines a swimming boss creature built on the BaseCreature hooks. The constructor sets its
 * stats, resistances and skills, and GetWeaponAbility picks a special move at random.
 * OnDamagedBySpell brings its helper dolphins back up to three, using GetLiveSpawns to count the
 * live entries in spawns. Every spell aimed at it is reflected. It plays a jump animation at
 * random while thinking, or when staff double-click it. On death it may drop a key. Serialize
 * writes only a version number, so spawns starts empty after a reload and older helpers are not
 * counted.
 */
using System;
using Server.Items;

namespace Server.Mobiles
{
	[CorpseName("a dolphinus corpse")]
	public class Dolphinus : BaseCreature
	{
		/// <summary>
		/// Utility.Random(6) yields 0 to 5, and each ability appears in two of the six cases, so
		/// each has a one-in-three chance. Every case returns, so the trailing return is only
		/// reached if the switch were changed.
		/// </summary>
		public override WeaponAbility GetWeaponAbility()
		{
			switch ( Utility.Random( 6 ) )
			{
				case 0: return WeaponAbility.Dismount;
				case 1: return WeaponAbility.ArmorIgnore;
				case 2: return WeaponAbility.DoubleStrike;
				case 3: return WeaponAbility.ArmorIgnore;
				case 4: return WeaponAbility.Dismount;
				case 5: return WeaponAbility.DoubleStrike;
			}

			return WeaponAbility.Dismount;
		}

		

                /// <summary>
                /// Holds the helper dolphins created by OnDamagedBySpell. Entries are only ever
                /// added here, so dead or deleted helpers stay in the list and GetLiveSpawns has to
                /// filter them out.
                /// </summary>
                System.Collections.ArrayList spawns = new System.Collections.ArrayList();

		/// <summary>
		/// The base arguments give a super AI that attacks the closest target, with a perception
		/// range of 10, a fight range of 1, and active and passive speeds of 0.2 and 0.4 seconds.
		/// </summary>
		[Constructable]
		public Dolphinus() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{

			Name = "Dolphinus";
			Body = 151;
			Hue = 132;
			
			SetStr(321, 349);
			SetDex(300, 385);
			SetInt(396, 410);

			// Paired numbers are min/max ranges, and each new spawn rolls its own values within
			// them.
			SetHits( 687, 786);

			SetDamage( 10, 12 );

			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 70, 80);
			SetResistance( ResistanceType.Fire, 70, 80);
			SetResistance( ResistanceType.Cold, 70, 80);
			SetResistance( ResistanceType.Poison, 10, 15);
			SetResistance( ResistanceType.Energy, 10, 15 );

				SetSkill( SkillName.MagicResist, 15.1, 20.0);
			SetSkill( SkillName.Tactics, 110.0);
			SetSkill(SkillName.Wrestling, 120.0);
			SetSkill(SkillName.Healing, 90.0, 100.0);
			SetSkill(SkillName.Anatomy, 90.0, 120.0);

			Fame = 8000;
			Karma = -8000;

			VirtualArmor = 16;

			// CanSwim allows movement on water, and CantWalk stays false so it can still move on
			// land.
			CanSwim = true;
			CantWalk = false;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich, 1 );
			AddLoot(LootPack.Rich, 2);
		}
		
		/// <summary>
		/// Utility.Random(3) == 0 gives a one-in-three chance. The key goes into the corpse
		/// container before base.OnDeath runs.
		/// </summary>
		public override void OnDeath(Container c)
                {
                        if(Utility.Random(3) == 0)
                        {
                                Item dolphinuskey;
                                dolphinuskey = new DolphinusKey();
                                
                                c.DropItem(dolphinuskey);
                        }

                        
                        base.OnDeath (c);
                }

		public override int Meat{ get{ return 1; } }

		public Dolphinus( Serial serial ) : base( serial )
		{
		}
		
		/// <summary>
		/// Only GameMaster level or higher makes it jump. For everyone else the double-click does
		/// nothing, because base.OnDoubleClick is not called.
		/// </summary>
		public override void OnDoubleClick(Mobile from)
		{
			if ( from.AccessLevel >= AccessLevel.GameMaster )
				this.Jump();
		}

		/// <summary>
		/// Picks one of two animation actions with even odds.
		/// </summary>
		public virtual void Jump()
		{
			if ( Utility.RandomBool() )
				Animate( 3, 16, 1, true, false, 0 );
			else
				Animate( 4, 20, 1, true, false, 0 );
		}

		/// <summary>
		/// With a 0.005 chance per think tick, a jump happens about once every 200 ticks on
		/// average.
		/// </summary>
		public override void OnThink()
		{
			if ( Utility.RandomDouble() < 0.005 )
				Jump();

			base.OnThink();
		}
		
		/// <summary>
		/// Counts entries that are non-null, not deleted and alive. For example, three tracked
		/// helpers with one dead and one deleted gives 1.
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
		/// Acts only when another mobile cast the spell and fewer than three helpers are alive. It
		/// then tops up to three: 2 live adds one, 1 live adds two, 0 live adds three. Only the
		/// last helper created gets the caster as its combatant. The base hook runs in every case.
		/// </summary>
		public override void OnDamagedBySpell(Mobile caster)
                {
                    if(caster != this && GetLiveSpawns() < 3)
                    {
		    if(GetLiveSpawns() == 2)
                    {
                            Mobile m = (Mobile)new DolphinusRenegadeDolphin();
                            m.MoveToWorld(this.Location, this.Map);
                            spawns.Add(m);
                            caster.SendMessage("Dolphinus calls for help");
                            m.Combatant = caster;
                    }
		    else if(GetLiveSpawns() == 1)
                    {
                            Mobile m = (Mobile)new DolphinusRenegadeDolphin();
                            m.MoveToWorld(this.Location, this.Map);
                            spawns.Add(m);
                            m = (Mobile)new DolphinusRenegadeDolphin();
                            m.MoveToWorld(this.Location, this.Map);
                            spawns.Add(m);
                            caster.SendMessage("Dolphinus calls for help");
                            m.Combatant = caster;
                    }
		    else if(GetLiveSpawns() == 0)
                    {
                            Mobile m = (Mobile)new DolphinusRenegadeDolphin();
                            m.MoveToWorld(this.Location, this.Map);
                            spawns.Add(m);
                            m = (Mobile)new DolphinusRenegadeDolphin();
                            m.MoveToWorld(this.Location, this.Map);
                            spawns.Add(m);
                            m = (Mobile)new DolphinusRenegadeDolphin();
                            m.MoveToWorld(this.Location, this.Map);
                            spawns.Add(m);
                            caster.SendMessage("Dolphinus calls for help");
                            m.Combatant = caster;
                    }
                    }
		base.OnDamagedBySpell(caster);
	}

		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		

		public override double BonusPetDamageScalar{ get{ return 1.5; } }
		public override bool AutoDispel{ get{ return true; } }
		public override double AutoDispelChance{ get{ return 1.0; } }
		public override bool CantbeSupreme{ get{ return true; } }
		
		public override bool IsMLCreature{ get{ return true; } }
                public override bool IsMLBoss{ get{ return true; } }

                /// <summary>
                /// BaseSoundID is switched before base.OnBeforeDeath runs, so the death handling
                /// that follows uses the new sound.
                /// </summary>
                public override bool OnBeforeDeath()
                {
			base.BaseSoundID = 0x008A;
                        return base.OnBeforeDeath ();
                }

		/// <summary>
		/// Ignores the incoming flag and always sets reflect to true, so every spell cast at it is
		/// reflected and the caster is told so.
		/// </summary>
		public override void CheckReflect( Mobile caster, ref bool reflect )
		{
				caster.SendMessage("Your spell reflects off Dolphinus' skin");
				reflect = true;
		}
		
		/// <summary>
		/// Writes only version 0 after the base data. Deserialize reads the same int back in the
		/// same order.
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
}
