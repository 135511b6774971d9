/*
 * Defines an event version of the blackrock elemental. It keeps the same rules for reflecting half
 * of each hit, zeroing every caster's scalar and zeroing pet melee. It differs in its narrower
 * melee damage range, lower bonus regeneration, much larger loot, and a slower all-fire aura that
 * ignores line of sight. On death it adds a deed and a rock chunk to the corpse, and only a
 * version number is saved beyond the base data.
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
	public class BlackrockElementalSearchEvent : BaseCreature
	{
		public override WeaponAbility GetWeaponAbility()
		{
			// Rolled on every call: dismount or armor ignore, at about even odds.
			switch ( Utility.Random( 2 ) )
			{
				case 0: return WeaponAbility.Dismount;

				default: return WeaponAbility.ArmorIgnore;
			}
		}

		[Constructable]
		public BlackrockElementalSearchEvent() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.18, 0.22 )
		{
			Name = "a blackrock elemental";
			Body = 111;
			Hue = 1175;
			BaseSoundID = 268;

			SetStr( 255, 300 );
			SetDex( 165, 185 );
			SetInt( 143, 150 );

			SetHits( 2391, 2420 );
			// 40 to 50 here, against 40 to 70 on the plain elemental.
			SetDamage( 40, 50 );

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
            // Nine SuperBoss packs plus ten FilthyRich packs, against four SuperBoss packs on the
            // plain elemental.
            AddLoot(LootPack.SuperBoss, 9); 
            AddLoot(LootPack.FilthyRich, 10);
        }
		public override bool AutoDispel{ get{ return true; } }
		public override bool BleedImmune{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		public override int TreasureMapLevel{ get{ return 6; } }

		public override int BonusHPR{ get{ return 40; } }

		public override bool NoFlee{ get{ return true; } }
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		public override bool AlwaysMurderer{ get{ return true; } }

		public override int AuraDamageMin { get{ return 20; } }
		public override int AuraDamageMax { get{ return 50; } }
		public override double AuraChance { get{ return 1.0; } }
		/// <summary>
		/// Delays of 15 to 40, slower than the plain elemental's 7 to 14.
		/// </summary>
		public override int AuraDelayMin { get{ return 15; } }
		public override int AuraDelayMax { get{ return 40; } }

		public override int AuraEffectID{ get{ return 14089; } }
		public override int AuraEffectType{ get{ return 0x26B0; } }
		public override int AuraEffectHue{ get{ return 2101; } }
		public override int AuraEffectRender{ get{ return 1174; } }
		public override int AuraEffectSound{ get{ return 561; } }

		public override int AuraDamagePhys{ get{ return 0; } }
		/// <summary>
		/// All of the aura damage is fire here, unlike the plain elemental's even fire and poison
		/// split.
		/// </summary>
		public override int AuraDamageFire{ get{ return 100; } }
		public override int AuraDamageCold{ get{ return 0; } }
		public override int AuraDamagePoison{ get{ return 0; } }
		public override int AuraDamageEnergy{ get{ return 0; } }
		public override int AuraDamageChaos{ get{ return 0; } }
		public override int AuraDamageDirect{ get{ return 0; } }

		public override TextDefinition AuraEffectText{ get{ return "The steam burns you!"; } }

		public override int AuraRange{ get{ return 4; } }
		/// <summary>
		/// True here, unlike the plain elemental, so its aura ignores line of sight.
		/// </summary>
		public override bool AuraIgnoreLOS{ get{ return true; } }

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
			// The ore, the deed and the chunk all go into the corpse container before base.OnDeath
			// runs.
			c.DropItem( new ShadowIronOre( 25 ) );
			c.DropItem( new randomartydeed() );
            c.DropItem(new BlackrockElementalChunk());
			base.OnDeath( c );
		}

		public override void OnDamage( int amount, Mobile attacker, bool willKill )
		{
			if ( attacker != null )
			{
				// Truncated half: a 51 hit sends 25 back. Any non-null attacker is struck back,
				// whatever the source.
				int dmg = (int) ( amount * 0.50 );

				AOS.Damage( attacker, this, dmg, true, 0, 0, 0, 0, 0, 0, 100, false );
			}

			base.OnDamage( amount, attacker, willKill );
		}

		public override void AlterDamageScalarFrom( Mobile caster, ref double scalar )
		{
				// Assigned rather than multiplied, so the incoming scalar from every caster is
				// thrown away.
				scalar = 0.00;//makes him instantaneously immune to all elements.
		}

		public BlackrockElementalSearchEvent( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0 follows the base data, and Deserialize reads it back in the same place.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
