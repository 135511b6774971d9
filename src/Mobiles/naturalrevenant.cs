/*
 * Defines a dispellable melee creature with fixed stats, a hued shroud and halberd that cannot be
 * moved, and necromancy reagents in its pack. Its paperdoll is never shown. It does not die
 * normally: OnBeforeDeath plays a sound and particle effect, deletes the creature and returns
 * false. Deserialize also deletes it right after loading, so it does not survive a save and
 * reload.
 */
using System;
using Server.Items;
using Server;

namespace Server.Mobiles
{
	public class naturalrevenant : BaseCreature
	{
		Mobile m_Target;
		DateTime m_ExpireTime;
		public override void DisplayPaperdollTo( Mobile to)
		{
		}

		/// <summary>
		/// Dispel checks use this difficulty of 90.0, and IsDispellable allows them at all.
		/// </summary>
		public override double DispelDifficulty{ get{ return 90.0; } }
		public override bool IsDispellable{ get{ return true; } }
		[Constructable]
		public naturalrevenant() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.18, 0.36 )
		{
           		Name = "a revenant";
           		Body = 400;
           		Hue = 32314;
			SetStr( 200 );
			SetDex( 150 );
			SetInt( 150 );
			SetDamage( 16, 17 );
			Fame = 500;
			Karma = -500;

			SetDamageType( ResistanceType.Physical, 100 );
			VirtualArmor = 32;

			SetSkill( SkillName.MagicResist, 100.0, 120.0 );
			SetSkill( SkillName.Tactics, 100.0 );
			SetSkill( SkillName.Swords, 100.0 );
			SetSkill( SkillName.DetectHidden, 75.0, 100.0 );
			SetResistance( ResistanceType.Physical, 40, 70 );
			SetResistance( ResistanceType.Cold, 40, 70 );
			SetResistance( ResistanceType.Fire, 40, 70 );
			SetResistance( ResistanceType.Poison, 100 );
			SetResistance( ResistanceType.Energy, 40, 70 );

			Item deathcloak = new DeathShroud();
			deathcloak.Hue = 32314;
			// Both equipped items are made non-movable, so they cannot be taken from it.
			deathcloak.Movable = false;
			AddItem( deathcloak );

			Item halberd = new Halberd();
			halberd.Hue = 1;
			halberd.Movable = false;
			AddItem( halberd );
			// Adds necromancy reagents to the pack, passing 10 and 30 as the range.
			PackNecroReg(10, 30);

		}


		
		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich, 1);
		}

		public override bool AlwaysMurderer{ get{ return true; } }
		public override bool BleedImmune{ get{ return true; } }
		public override bool BardImmune{ get { return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
					
		public override bool OnBeforeDeath()
		{
			Effects.PlaySound( Location, Map, 0x10B );
			// The effect item lasts 10 seconds, which gives the particles a place to play after
			// the creature itself is deleted.
			Effects.SendLocationParticles( EffectItem.Create( Location, Map, TimeSpan.FromSeconds( 10.0 ) ), 0x37CC, 1, 50, 2101, 7, 9909, 0 );		

			Delete();
			// Returning false stops the normal death path; Delete above has already removed the
			// creature.
			return false;
		}

		public naturalrevenant( Serial serial ) : base( serial )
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
			// Deleting right after the version read removes any saved revenant as soon as it
			// loads.
			Delete();
		}
	}
}
