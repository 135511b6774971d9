/*
 * Defines a heavy boss creature that strikes back at whatever damages it. Each hit it takes sends
 * half the amount back to a known attacker, every caster's damage scalar is set to zero, and melee
 * from controlled or bard-targeted creatures is zeroed. A fire and poison aura, boss loot and an
 * ore drop on death complete it, and only a version number is saved beyond the base data.
 */
using System;
using Server.Items;
using Server.Targeting;
using Server.Prompts;
using Server.Gumps;
using Server.Network;
using Server.Misc;
using Server;

namespace Server.Mobiles
{
	[CorpseName("a blackrock elemental corpse")]
	public class BlackrockElemental : BaseCreature
	{
		public override WeaponAbility GetWeaponAbility()
		{
			// The ability is rolled on each call, so dismount and armor ignore each come up about
			// half the time.
			switch ( Utility.Random( 2 ) )
			{
				case 0: return WeaponAbility.Dismount;

				default: return WeaponAbility.ArmorIgnore;
			}
		}

		[Constructable]
		public BlackrockElemental() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.18, 0.22 )
		{
			Name = "a blackrock elemental";
			Body = 111;
			Hue = 1175;
			BaseSoundID = 268;

			SetStr( 255, 300 );
			SetDex( 165, 185 );
			SetInt( 143, 150 );

			SetHits( 2391, 2420 );
			SetDamage( 40, 70 );

			// The four 25 shares sum to 100, so its melee deals no poison damage.
			SetDamageType( ResistanceType.Physical, 25 );
			SetDamageType( ResistanceType.Fire, 25 );
			SetDamageType( ResistanceType.Cold, 25 );
			SetDamageType( ResistanceType.Energy, 25 );

			SetResistance( ResistanceType.Physical, 67, 71 );
			SetResistance( ResistanceType.Fire, 50, 56 );
			SetResistance( ResistanceType.Cold, 47, 51 );
			SetResistance( ResistanceType.Poison, 50, 57 );
			SetResistance( ResistanceType.Energy, 35, 40 );

			SetSkill( SkillName.Wrestling, 120.0 );
			SetSkill( SkillName.Tactics, 120.0 );
			SetSkill( SkillName.MagicResist, 120.0 );

			Fame = 35000;
			Karma = -35000;

			VirtualArmor = 23;
		}

        public override void GenerateLoot()
        {
			AddLoot( LootPack.SuperBoss, 4 );
        }

		public override bool AutoDispel{ get{ return true; } }
		public override bool BleedImmune{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		public override int TreasureMapLevel{ get{ return 6; } }

		public override int BonusHPR{ get{ return 70; } }

		public override bool NoFlee{ get{ return true; } }
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		public override bool AlwaysMurderer{ get{ return true; } }

		public override int AuraDamageMin { get{ return 20; } }
		public override int AuraDamageMax { get{ return 50; } }
		public override double AuraChance { get{ return 1.0; } }
		public override int AuraDelayMin { get{ return 7; } }
		public override int AuraDelayMax { get{ return 14; } }

		public override int AuraEffectID{ get{ return 14089; } }
		public override int AuraEffectType{ get{ return 0x26B0; } }
		public override int AuraEffectHue{ get{ return 2101; } }
		public override int AuraEffectRender{ get{ return 3; } }
		public override int AuraEffectSound{ get{ return 561; } }

		public override int AuraDamagePhys{ get{ return 0; } }
		/// <summary>
		/// Fire and poison at 50 each make up all of the aura damage; every other type is 0.
		/// </summary>
		public override int AuraDamageFire{ get{ return 50; } }
		public override int AuraDamageCold{ get{ return 0; } }
		public override int AuraDamagePoison{ get{ return 50; } }
		public override int AuraDamageEnergy{ get{ return 0; } }
		public override int AuraDamageChaos{ get{ return 0; } }
		public override int AuraDamageDirect{ get{ return 0; } }

		public override TextDefinition AuraEffectText{ get{ return "The steam burns you!"; } }

		public override int AuraRange{ get{ return 4; } }
		/// <summary>
		/// False here, while the search event variant sets it to true.
		/// </summary>
		public override bool AuraIgnoreLOS{ get{ return false; } }

		public override void AlterMeleeDamageFrom( Mobile from, ref int damage )
		{
			if ( from is BaseCreature )
			{
				BaseCreature bc = (BaseCreature)from;

				// Players, and creatures that are neither controlled nor bard-targeted at this
				// one, keep their full melee damage.
				if ( bc.Controlled || bc.BardTarget == this )
				damage = 0;//no pets/provoked animals.
			}
		}

		public override void OnDeath( Container c )
		{
			// Twenty-five shadow iron ore go into the corpse container before base.OnDeath runs.
			c.DropItem( new ShadowIronOre( 25 ) );

			base.OnDeath( c );
		}

		public override void OnDamage( int amount, Mobile attacker, bool willKill )
		{
			if ( attacker != null )
			{
				// Half the amount, truncated: a 75 hit sends 37 back and a 1 hit sends 0. Only a
				// null attacker skips this, so any other source is struck back.
				int dmg = (int) ( amount * 0.50 );

				// The reflected damage is dealt before base.OnDamage handles the incoming hit.
				AOS.Damage( attacker, this, dmg, true, 0, 0, 0, 0, 0, 0, 100, false );
			}

			base.OnDamage( amount, attacker, willKill );
		}

		public override void AlterDamageScalarFrom( Mobile caster, ref double scalar )
		{
				// The scalar is assigned, not multiplied, so any adjustment made to it before this
				// call is discarded for every caster.
				scalar = 0.00;//makes him instantaneously immune to all elements.
		}

		public BlackrockElemental( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0 follows the base data, and Deserialize reads it in the same place.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
